/*
 * Loads the rated flag into AppController.alreadyRated, creating it as 0 on the first run. A tap
 * saves 1, sends an analytics event, opens the store page, re-enables the listed colliders and
 * closes the dialog.
 */
using UnityEngine;

public class RateUs : MonoBehaviour {

	public GameObject[] colliders;
	public GameObject parent;

	// Use this for initialization
	void Start () {
	
		if(!PlayerPrefs.HasKey("RateUs"))
		{
			PlayerPrefs.SetInt("RateUs",0);
			AppController.alreadyRated = 0;
		}
		else
		{
			AppController.alreadyRated = PlayerPrefs.GetInt("RateUs");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			
			// Saved straight away so the flag survives even if the user leaves the app for the
			// store.
			AppController.alreadyRated = 1;
			
			PlayerPrefs.SetInt("RateUs",AppController.alreadyRated);
			PlayerPrefs.Save();
			
			GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[4] {"UX", "touch", "RateUs", null});
			Application.OpenURL("market://details?id=com.garvavex.celebrity.pizza.chef" );
			
			for(int i = 0; i < colliders.Length;i++)
			{
				colliders[i].collider2D.enabled = true;
			}
			parent.SetActive(false);
		}
	}
}
