/*
 * On a tap on its own collider, plays a sound, swaps the sprite shown by requiredObject's
 * renderer, shows remainningAll and hides parent.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour {
	
	public GameObject requiredObject;
	public Sprite requiredSprite;
	private SpriteRenderer spr;
	
	public GameObject remainningAll;
	public GameObject parent;
	
	// Use this for initialization
	void Start () 
	{
		spr = requiredObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall1();
			spr.sprite = requiredSprite;
			remainningAll.SetActive(true);
			parent.SetActive(false);
		}
	}
}
