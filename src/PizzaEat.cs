/*
 * Each click shows the next of five sprites. After the fifth it resets the count, shows readyGo,
 * hides the hand hint and deactivates itself, so allSprites needs at least five entries.
 */
using UnityEngine;

public class PizzaEat : MonoBehaviour
{
	public Sprite[] allSprites;

	int count;
	SpriteRenderer spr;

	public GameObject handHint;
	public GameObject readyGo;

	// Use this for initialization
	void Start ()
	{
		spr = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Utility.isClicked_2D (collider2D)) {
			
			spr.sprite =allSprites[count];

			count++;

			if(count==5){

				count=0;
				readyGo.SetActive(true);
				handHint.SetActive(false);
				gameObject.SetActive(false);

			}	
		}
	}
}
