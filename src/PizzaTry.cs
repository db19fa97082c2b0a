/*
 * Drags a pizza piece from its slot to a target. Grabbing it hides the matching slot picture and
 * shows this piece. Reaching the target shows the eatable pizza and turns the piece off, while
 * releasing anywhere else puts the slot picture back.
 */
using UnityEngine;

public class PizzaTry : MonoBehaviour
{
	bool detected=false;
	Vector2 offset;
	Vector3 initialPosition;
	
	public GameObject finalPoint;
	public GameObject[] deletedPizza;

	public GameObject eatablePizza;
	
	public LayerMask layer;

	void Awake ()
	{
		initialPosition = transform.position;
	}

	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		if (Utility.isTouched()) {
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				if (GetComponent<Collider2D>()==Physics2D.OverlapPoint(Utility.getPositionVector2(),layer)) {
					offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					detected = true;
				}
			}
			if (detected) {
				// The shared pizzaNumber picks the slot, so it must be a valid index into
				// deletedPizza.
				deletedPizza[AppController.pizzaNumber].SetActive(false);
				GetComponent<Renderer>().enabled=true;
				transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				// The target is checked during the drag, so the move ends as soon as the bounds
				// touch, without waiting for the touch to end.
				if(gameObject.GetComponent<Collider2D>().bounds.Intersects(finalPoint.GetComponent<Collider2D>().bounds))
				{
					eatablePizza.SetActive(true);
					transform.position=initialPosition;
					GetComponent<Renderer>().enabled=false;
					detected=false;
					GetComponent<Collider2D>().enabled=false;
					gameObject.SetActive(false);
					// The position is already reset, so the release check below could see no
					// overlap on this same frame and hide the eatable pizza again; returning here
					// stops that.
					return;
				}

			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected =false;
				if(gameObject.GetComponent<Collider2D>().bounds.Intersects(finalPoint.GetComponent<Collider2D>().bounds))
				{}
				else
				{
					GetComponent<Renderer>().enabled=false;
					// Once pizzaNumber reaches 7, no slot picture is restored.
					if(AppController.pizzaNumber<7)
					{
						deletedPizza[AppController.pizzaNumber].SetActive(true);
					}
					transform.position=initialPosition;
                    eatablePizza.SetActive(false);
				}

			}
		}
	}
}
