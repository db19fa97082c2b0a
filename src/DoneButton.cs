/*
 * Shows an interstitial on load: from Chartboost when one is cached for the game-loop-end
 * location, otherwise through the script on the AdMob object. A tap sets
 * AppController.chartBoostMainMenu and loads scene 2.
 */
using UnityEngine;

public class DoneButton : MonoBehaviour {

	public GameObject[] colliders;
	public GameObject done;
	
	// Use this for initialization
	void Awake () 
	{
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
		}
		else
		{
			GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall1();
			AppController.chartBoostMainMenu = true;
			Application.LoadLevel(2);
		}
	}
}
