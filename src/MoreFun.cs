using UnityEngine;

public class MoreFun : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			// Logs the tap to Google Analytics before opening the store search.
			GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[4] {"UX", "touch", "MoreGames", null});
			Application.OpenURL("market://search?q=pub:GARVAVEX" );
		}
	}
}
