using UnityEngine;

public class HomeFromLast : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			AppController.chartBoostMainMenu = true;
			// Clears homeLast, which Done sets, before loading scene 1.
			AppController.homeLast = false;
			Application.LoadLevel(1);
		}
	}
}
