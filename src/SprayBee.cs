/*
 * Drags a tool with one touch. While dragging it shows its first child, the hint and every hand
 * hint. On release it hides them, returns to its start and enables every collider in colls.
 * detected is public so that Stitching and SunnyPlast can end the drag after a hit.
 */
using UnityEngine;

public class SprayBee : MonoBehaviour
{
	public bool detected = false;
	Vector2 offset;
	Vector3 initialPosition;

	public GameObject hint;

	public GameObject[] handHint;
	public GameObject[] colls;

	public LayerMask layer;

	void Awake ()
	{
		initialPosition = transform.position;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isTouched()) {
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				if (GetComponent<Collider2D>()==Physics2D.OverlapPoint(Utility.getPositionVector2(),layer)) {
					offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					detected = true;
					hint.SetActive(true);
				}
			}
			// The hand hints are switched on every dragging frame, not only when the drag starts.
			if (detected) {

				for(int a=0; a<handHint.Length;a++)
					handHint[a].SetActive(true);

				gameObject.transform.GetChild(0).gameObject.SetActive(true);
				transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				
				
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
				transform.position = initialPosition;
				hint.SetActive(false);
				
				// Every release enables all colliders in colls; later releases leave them enabled.
				for(int i=0; i<colls.Length;i++)
				{
					colls[i].collider2D.enabled=true;
				}
				
				for(int a=0; a<handHint.Length;a++)
					handHint[a].SetActive(false);
			}
		}
	}
}
