// Stand-in for the Google Mobile Ads plugin: the types that its interfaces in src/ name, and the
// script on the scene's "AdMob" object. There is no ad server, so no interstitial is ever loaded.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial()
	{
		Debug.Log("AdMob interstitial is not loaded");
	}
}
