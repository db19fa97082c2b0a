/*
 * Counts finished bubble steps in a shared counter; on the third it plays the success sound, shows
 * the tick, hides every oil renderer and hands the blink from this step to the next, enabling the
 * next step's collider.
 */
using UnityEngine;

public class AnimationEnd : MonoBehaviour
{
	public GameObject itsBlink;
	public GameObject nextBink;

	public GameObject[] oil;
	public GameObject item;
	public GameObject tick;

	public GameObject soundWell;

	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{}

	void AtlastBubble(){
		AppController.bubbles++;
		// Because the check is ==, only the exact third call runs this block and later calls do
		// nothing.
		if(AppController.bubbles==3){

			soundWell.SetActive(true);


			item.GetComponent<Animator>().SetTrigger("Item");
			tick.SetActive(true);
			for(int a=0;a<oil.Length;a++)
			{
				oil[a].renderer.enabled=false;
			}
			itsBlink.GetComponent<Animator>().SetTrigger("Vapis");
			nextBink.GetComponent<Animator>().SetTrigger("Blink");
			nextBink.collider2D.enabled=true;
		}
	}

}
