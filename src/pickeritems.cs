/*
 * Moves an item with the dragged picker. Touching the picker while nothing else is held scales the
 * item and attaches it. Touching the box drops it in, ends the picker's drag and sends the picker
 * back. A shared pickerPick flag allows only one item to be held at a time.
 */
using UnityEngine;

public class pickeritems : MonoBehaviour
{
	public GameObject picker;
	public GameObject box;

	bool inBox;

	Vector3 initialPosition;
	Vector3 initialScale;

	public Vector3 givenScale;
	Vector3 pickerPos;

	public int a;

	// Use this for initialization
	void Start ()
	{
		initialPosition=transform.position;
		initialScale=transform.localScale;
		pickerPos=picker.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		// Unity's Vector3 == allows a tiny tolerance. A release in DragChilli snaps the picker
		// back to its start, so an item still held at that point returns home.
		if(picker.transform.position==pickerPos)
		{
			if(gameObject.transform.parent==picker.transform)
		{
			box.GetComponent<Animator>().SetTrigger("Back");
			transform.position=initialPosition;
			gameObject.transform.parent=null;
			// The original scale comes back only when a equals 1; otherwise the item keeps
			// givenScale.
			if(a==1){
			transform.localScale=initialScale;
			}
			AppController.pickerPick=false;
		}
		}

		// This runs on every frame the item overlaps the box, so the Back trigger and the picker
		// reset repeat while it stays there.
		if(gameObject.GetComponent<Collider2D>().bounds.Intersects(box.collider2D.bounds))
		{
			gameObject.transform.position=box.transform.position;
			gameObject.transform.parent=box.transform;
			box.GetComponent<Animator>().SetTrigger("Back");
			
			AppController.pickerPick=false;

			AppController.emptyBox=false;
			picker.GetComponent<DragChilli>().detected=false;
			picker.transform.position=pickerPos;
			inBox=true;
		}

		if(gameObject.GetComponent<Collider2D>().bounds.Intersects(picker.collider2D.bounds))
		{
			box.SetActive(true);
		}

		// pickerPick stops a second item from scaling and attaching while one is already held.
		if(gameObject.GetComponent<Collider2D>().bounds.Intersects(picker.collider2D.bounds)&&!(AppController.pickerPick))
		{
			box.SetActive(true);
			transform.localScale=givenScale;
			AppController.pickerPick=true;
			// Once inBox is set, the item does not attach to the picker again. The offset puts it
			// 0.2 left of and 0.5 above the picker.
			if(!(inBox)){
			gameObject.transform.parent=picker.transform;	
			gameObject.transform.position=new Vector3(picker.transform.position.x-0.2f,picker.transform.position.y+0.5f,picker.transform.position.z);}
		}
	}
}
