using UnityEngine;
public class WaterParticles : MonoBehaviour
{
	public GameObject towel;
	public GameObject items;
	public GameObject tick;
	public GameObject weldone;
	public GameObject soundWell;
	public GameObject sond;
	// Use this for initialization
	void Start()
	{   
		// The animation starts frozen and advances only while the towel overlaps this object.
		gameObject.GetComponent<Animator>().speed = 0;
	}
	
	// Update is called once per frame
	void Update()
	{   
		// Playback pauses and resumes from the same frame as overlap comes and goes.
		if (collider2D.bounds.Intersects(towel.collider2D.bounds)){
			gameObject.GetComponent<Animator>().speed = 1;
		}
		else{
			gameObject.GetComponent<Animator>().speed = 0;
		}
	}
	void Atlast(){
		AppController.waterRemoval++;
		// The equality check fires only on the third call; later calls pass 3 and do nothing.
		if(AppController.waterRemoval == 3){
			soundWell.SetActive(true);
			items.GetComponent<Animator>().SetTrigger("Item");
			tick.SetActive(true);
			AppController.totalTasks++;
			// This shows the final message only when this completion makes the shared total
			// exactly 5.
			if(AppController.totalTasks == 5){
				weldone.SetActive(true);
				sond.SetActive(true);
			}
		}
	}
}
