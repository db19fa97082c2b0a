/*
 * Stiched handles one finished stitch: it counts it in the shared stitch total, hides the working
 * needle and the patch, brings back the original needle and freezes this animator. The third
 * stitch completes a task, and the fifth task shows well done.
 */
using UnityEngine;

public class Stitched : MonoBehaviour
{
	public GameObject tick;
	public GameObject myNeedle;
	public GameObject items;
	public GameObject myPhatta;
	public GameObject originalNeedle;
	public GameObject weldone;

	public GameObject soundWell;
	public GameObject sond;

	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{}

	void Stiched(){

		AppController.stich++;
		myNeedle.SetActive(false);
		myPhatta.SetActive(false);
		originalNeedle.SetActive(true);
		if(AppController.stich==3)
		{

			soundWell.SetActive(true);

			AppController.totalTasks++;
			if(AppController.totalTasks==5)
			{
				sond.SetActive(true);
				weldone.SetActive(true);
			}
			
			
			items.GetComponent<Animator>().SetTrigger("Item");
			tick.SetActive(true);
			
		}
		GetComponent<Animator>().speed=0f;
	}
}
