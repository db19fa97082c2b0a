/*
 * Watches for the spray bottle overlapping this bee, then plays the bee's hit animation and counts
 * the bee once in a shared total. The third bee completes a task, and the fifth completed task
 * shows the well-done screen.
 */
using UnityEngine;

public class BeeColl : MonoBehaviour {
	
	public GameObject sprayBottle;
	bool inc;
	public GameObject tick;

	public GameObject items;
	public GameObject weldone;

	public GameObject soundWell;
	public GameObject sond;

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		
		if(collider2D.bounds.Intersects(sprayBottle.collider2D.bounds))
		{
			gameObject.GetComponent<Animator>().SetTrigger("Got");
			// The Got trigger fires on every overlapping frame, but inc lets each bee count only
			// once.
			if(!(inc)){
				inc=true;
				
				AppController.bee++;
				
				if(AppController.bee==3)
				{
					soundWell.SetActive(true);
					AppController.totalTasks++;
					if(AppController.totalTasks==5)
					{
						
						weldone.SetActive(true);
						sond.SetActive(true);
					}
					
					
					items.GetComponent<Animator>().SetTrigger("Item");
					tick.SetActive(true);
					
				}
			}

			
		}
	}
}
