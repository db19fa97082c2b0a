/*
 * Drags this object with one touch, in the same way as the other drag scripts. While dragging it
 * shows its first child and the indication object; when the touch ends it hides both and returns
 * the object to the position stored in Awake.
 */
using UnityEngine;

public class DragSpray : MonoBehaviour
{
	bool detected = false;
	Vector2 offset;
	Vector3 initialPosition;

	public GameObject indication;
	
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
					indication.SetActive(true);
				}
			}
			
			
			
			if (detected) {
				// Child 0 is switched on every dragging frame and off on release, so this object
				// needs at least one child.
				gameObject.transform.GetChild(0).gameObject.SetActive(true);
				transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
			}

			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				transform.position = initialPosition;
				gameObject.transform.GetChild(0).gameObject.SetActive(false);

				indication.SetActive(false);
			}
		}
	}
}
