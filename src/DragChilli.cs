/*
 * Drags this object with one touch. A touch that begins on its collider grabs it, the hand shows
 * while dragging, and when the touch ends the hand hides and the object returns to its start.
 */
using UnityEngine;

public class DragChilli : MonoBehaviour
{

	public bool detected = false;
	Vector2 offset;
	Vector3 initialPosition;

	bool insideBucket;

	public GameObject hand;

	public LayerMask layer;

	bool handtrue=false;

	void Awake ()
	{
		// Stored in Awake so the return spot is the scene placement, taken before any drag moves
		// the object.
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
				
				// The drag starts only if the collider that OverlapPoint finds on the layer mask
				// at the touch point is this object's own.
				if (GetComponent<Collider2D>()==Physics2D.OverlapPoint(Utility.getPositionVector2(),layer)) {
					
					detected = true;
					// Keeps the grab point: touching 0.3 right of centre gives offset.x of -0.3,
					// so the object doesn't jump its centre under the finger.
					offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					
				}
				
			}
			if (detected) {

				if(!(handtrue)){
					
					hand.SetActive(true);
					handtrue=true;
				}
				transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				
				
			}

			

			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				
				detected = false;
				handtrue=false;
				hand.SetActive (false);
				
				transform.position = initialPosition;
				
			}
		}
	}
}
