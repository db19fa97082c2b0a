/*
 * When the dragged plaster overlaps this spot, it plays the plaster animation, ends the drag,
 * sends the plaster back and then deactivates this spot. The second spot finished completes a
 * task, and the fifth task shows well done.
 */
using UnityEngine;

public class SunnyPlast : MonoBehaviour
{
	public GameObject sunnyPlast;
	public GameObject animSunnyplast;
	public GameObject myHand;

	Vector3 initPos;

	bool inc;
	public GameObject items;
	public GameObject tick;
	public GameObject weldone;

	public GameObject soundWell;
	public GameObject sond;

	// Use this for initialization
	void Awake ()
	{}

	// Use this for initialization
	void Start ()
	{
		// Read in Start so the plaster's start position is stored before any drag moves it.
		initPos=sunnyPlast.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameObject.collider2D.bounds.Intersects(sunnyPlast.collider2D.bounds))
		{
			animSunnyplast.SetActive(true);
			sunnyPlast.GetComponent<SprayBee>().detected=false;
			sunnyPlast.transform.position=initPos;
			myHand.SetActive(false);
			// inc guards the count, although this spot deactivates itself on the same frame
			// anyway.
			if(!(inc)){
				
				AppController.sunnyPlast++;
				
				if(AppController.sunnyPlast==2)
				{
					soundWell.SetActive(true);
					items.GetComponent<Animator>().SetTrigger("Item");
					tick.SetActive(true);
					AppController.totalTasks++;
					if(AppController.totalTasks==5){
						weldone.SetActive(true);
						sond.SetActive(true);
					}
				}

			}
			gameObject.SetActive(false);
		}
	}

}
