/*
 * Drags a pizza onto finalPoint. A drop there blinks the hint, shows the eatable pizza and hides
 * this one with its collider off; EatablePizza turns the collider back on after five bites. The
 * renderer is only enabled while dragging, and a release away from the target hides the pizza and
 * returns it home.
 */
using UnityEngine;

public class PizaDrag : MonoBehaviour {
	
	private bool detected;
	private Vector2 offset;
	
	private Vector3 initialPosition;
	
	public GameObject finalPoint;
	public GameObject handHint;
	public GameObject eatablePizza;
	public LayerMask layer;
	// Use this for initialization
	
	void Awake()
	{
		initialPosition = transform.position;
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isTouched())
		{
			// check whether touch down or not		
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layer))
			{
				offset = new Vector2(this.transform.position.x - Utility.getPositionVector2().x,
				                     this.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
			}
			
			if(detected)
			{
				renderer.enabled = true;
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, 
				                                 Utility.getPositionVector2().y + offset.y,
				                                 transform.position.z);
				
				if(gameObject.collider2D.bounds.Intersects(finalPoint.collider2D.bounds))
				{
					handHint.GetComponent<Animator>().SetTrigger("Blink");
					eatablePizza.SetActive(true);
					transform.position = initialPosition;
					detected = false;
					collider2D.enabled = false;
					gameObject.SetActive(false);
					// Returning skips the release check below, so the eatable pizza just shown is
					// not hidden again in the same frame.
					return;
				}
			}
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				detected = false;
				// A release while the pizza still overlaps the target leaves everything as it is.
				if(gameObject.collider2D.bounds.Intersects(finalPoint.collider2D.bounds))
				{
				}
				else
				{
					renderer.enabled = false;
					transform.position = initialPosition;
					eatablePizza.SetActive(false);
				}
			}
		}
	}
}
