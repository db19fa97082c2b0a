/*
 * Each tap on the pizza shows the next of five bite sprites. The fifth tap restores the whole
 * sprite, counts a pizza in AppController.pizzaNumber, grows the boy's bar, re-enables the
 * draggable pizza and hides this one until PizaDrag shows it again.
 */
using UnityEngine;

public class EatablePizza : MonoBehaviour {

	public Sprite[] allSprites;
	int count;
	private SpriteRenderer spr;
	public GameObject dragablePizza;
	private Sprite thisSprite;
	public GameObject weldone;
	
	public GameObject girlBar;
	public GameObject transferPizzaGirl;
	public GameObject girlHand;
	public GameObject girlPizza;
	public GameObject boyBar;
	
	private float localScalex;
	
	public GameObject sond;
	// Use this for initialization
	void Start () 
	{
		spr = GetComponent<SpriteRenderer>();
		thisSprite = spr.sprite;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			spr.sprite = allSprites[count];
			count ++;
			
			if(count == 5)
			{
				spr.sprite = thisSprite;
				AppController.pizzaNumber ++;
				dragablePizza.collider2D.enabled = true;
				dragablePizza.SetActive(true);
				count = 0;
				
				// Bar increase
				boyBar.transform.localScale = new Vector3(localScalex += 0.125f,1,1);
				
				
				if(AppController.pizzaNumber == 7)
				{
					sond.SetActive(true);
					weldone.SetActive(true);
					girlBar.GetComponent<Animator>().speed = 0;
					transferPizzaGirl.GetComponent<Animator>().speed = 0;
					girlHand.GetComponent<Animator>().speed = 0;
					girlPizza.GetComponent<Animator>().speed = 0;
					
				}
				
				gameObject.SetActive(false);
			}
		}
	}
}
