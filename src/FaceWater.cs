/*
 * Plays this object's animation only while the tissue overlaps it and freezes it otherwise.
 * FaceDone counts one finished task, shows the tick, triggers the items animation and disables
 * this collider.
 */
using UnityEngine;

public class FaceWater : MonoBehaviour
{
	public GameObject tissue;
	public GameObject tick;
	public GameObject items;
	public GameObject weldone;

	public GameObject soundWell;
	public GameObject sond;


	// Use this for initialization
	void Start ()
	{
		// Speed 0 holds the animation still until the tissue first touches.
		gameObject.GetComponent<Animator>().speed=0f;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gameObject.collider2D.bounds.Intersects(tissue.collider2D.bounds))
		{
			gameObject.GetComponent<Animator>().speed=1f;
		}
		else
		{
			gameObject.GetComponent<Animator>().speed=0f;
		}
	}

	void FaceDone(){


		AppController.totalTasks++;
		// On the fifth task the final sound and the well-done screen play instead of the ordinary
		// success sound.
		if(AppController.totalTasks==5)
		{
			sond.SetActive(true);
			weldone.SetActive(true);
		}
		else{ 
			soundWell.SetActive(true);
		}


		tick.SetActive(true);
		items.GetComponent<Animator>().SetTrigger("Item");
		collider2D.enabled=false;
	}
}
