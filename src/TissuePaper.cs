/*
 * Drags the tissue with one touch. While dragging it shows the single-tissue sprite and the hand.
 * On release it restores the original sprite, hides the hand and snaps back to its start.
 */
using UnityEngine;

public class TissuePaper : MonoBehaviour
{

	bool detected = false;
	Vector2 offset;
	Vector3 initialPosition;

	public GameObject hand;

	public LayerMask layer;

	public Sprite singleTissue;
	Sprite thisSprite;

	void Awake ()
	{
		// Awake stores the scene sprite so that release can put it back after the singleTissue
		// swap.
		thisSprite =GetComponent<SpriteRenderer> ().sprite;
		initialPosition = transform.position;
	}

	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		if (Utility.isTouched ()) {

				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
						
						if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (Utility.getPositionVector2 (), layer)) {
								detected = true;
								offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
						}
				}

				if (detected) {
						// The sprite and the hand are set again on every dragging frame.
						GetComponent<SpriteRenderer>().sprite=singleTissue;
						hand.SetActive (true);
						transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
				}

				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {

						detected = false;
						hand.SetActive (false);
						GetComponent<SpriteRenderer>().sprite=thisSprite;
						
						transform.position = initialPosition;
				}
		}
	}

}
