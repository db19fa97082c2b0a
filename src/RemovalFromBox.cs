/*
 * Removal empties the box once per fill. If the box holds an item tagged Finish, it counts one
 * topping and takes that item out, and the third topping completes the step. The box is
 * deactivated at the end in every case.
 */
using UnityEngine;

public class RemovalFromBox : MonoBehaviour
{
	public GameObject nextBlink;
	public GameObject removeBlink;
	public GameObject items;
	public GameObject tick;
	public GameObject soundWell;

	public GameObject sond;

	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{}

	void Removal(){

		// pickeritems clears emptyBox when an item drops into the box, so this guard lets each
		// fill be counted only once.
		if(!(AppController.emptyBox))
		{
		if(gameObject.transform.GetChild(1).gameObject.tag=="Finish")
		{
				AppController.topping ++;
			if(AppController.topping==3)
			{
					soundWell.SetActive(true);
				AppController.picker=true;
				items.GetComponent<Animator>().SetTrigger("Item");
				// If the next blink is already active, it gets its Blink trigger and collider;
				// otherwise it is switched on together with the final sound.
				if(nextBlink.activeInHierarchy)
				{
				nextBlink.GetComponent<Animator>().SetTrigger("Blink");
				nextBlink.collider2D.enabled=true;
					}
					else{

						sond.SetActive(true);
				
						nextBlink.SetActive(true);
					}
				removeBlink.GetComponent<Animator>().SetTrigger("Vapis");
				tick.SetActive(true);
				AppController.topping=0;

			}
			// Child 1 is the placed item. Moving it to x -10, disabling its collider and
			// unparenting it keeps it from being found and counted again.
			gameObject.transform.GetChild(1).transform.position=new Vector3(-10,0,0);
			gameObject.transform.GetChild(1).collider2D.enabled=false;
			gameObject.transform.GetChild(1).gameObject.transform.parent=null;
		}
			AppController.emptyBox=true;
		}

		gameObject.SetActive (false);
	}
}
