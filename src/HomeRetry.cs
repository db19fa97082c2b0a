using UnityEngine;

public class HomeRetry : MonoBehaviour {

	public bool home;
	public int thisLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			if(home)
			{
				Application.LoadLevel(2);
			}
			
			else
			{
				// Static game state survives scene loads, so retry clears it before reloading this
				// level.
				AppController.sliceAll = false;
				AppController.scaleBar = 0;
				AppController.demoOver = false;
				AppController.pizzaNumber = 0;
				Application.LoadLevel(thisLevel);
			}
		}
	}
}
