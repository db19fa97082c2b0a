/*
 * Tracks water drops in a shared count. AllWater adds one per drop, and the third drop hides the
 * oil, sends the spray away and starts the towel. Each drop the towel touches subtracts one and
 * deactivates itself, and the last one ticks the towel step and starts the next blink.
 */
using UnityEngine;

public class WaterRemoval : MonoBehaviour
{
	public GameObject towel;
	public GameObject tickWater;
	public GameObject tickTowel;
	public GameObject items;
	Animator anim;
	public GameObject nextBlink;
	public GameObject[] oil;
	public GameObject sprayBottle;

	public GameObject soundWell;

	// Use this for initialization
	void Start ()
	{
		// Both paths fire the Item trigger on the animator cached here, so Start must run before
		// either of them.
		anim = items.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameObject.collider2D.bounds.Intersects(towel.collider2D.bounds))
		{
		// The drop deactivates on the same frame, so it subtracts only once.
		AppController.water--;
			if(AppController.water==0)
			{
				soundWell.SetActive(true);
				anim.SetTrigger("Item");
				tickTowel.SetActive(true);
				nextBlink.GetComponent<Animator>().SetTrigger("Blink");
				towel.GetComponent<Animator>().SetTrigger("Vapis");
				nextBlink.GetComponent<Collider2D>().enabled=true;
			}
			gameObject.SetActive(false);
		}
	}
	void AllWater(){
		AppController.water++;
		if(AppController.water==3)
		{
			anim.SetTrigger("Item");
			sprayBottle.GetComponent<Animator>().SetTrigger("Vapis");
			for(int a=0;a<oil.Length;a++)
			{
				oil[a].SetActive(false);
			}
			tickWater.SetActive(true);
			towel.GetComponent<Animator>().SetTrigger("Blink");
			towel.GetComponent<Collider2D>().enabled=true;
		}
	}
}
