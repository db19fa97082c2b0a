/*
 * When the dragged needle reaches this spot, it ends the drag, sends the needle back, starts the
 * stitch animation and deactivates both the needle and this spot.
 */
using UnityEngine;

public class Stitching : MonoBehaviour
{
	public GameObject needle;

	Vector3 initPos;

	public GameObject itsAnin;
	public GameObject hint;

	// Use this for initialization
	void Start ()
	{
		initPos=needle.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(collider2D.bounds.Intersects(needle.collider2D.bounds))
		{
			hint.SetActive(false);
			needle.transform.position=initPos;
			// The needle must carry a SprayBee component.
			needle.GetComponent<SprayBee>().detected=false;
			itsAnin.SetActive(true);
			needle.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
