using UnityEngine;

public class Sound : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(AppController.isSound)
		{
			renderer.enabled = true;
		}
		
		else
		{
			renderer.enabled = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Utility.isClicked_2D(this.collider2D))
		{
			// Only flips the shared flag and icon; the scripts shown check isSound before playing.
			if(AppController.isSound)
			{
				renderer.enabled = false;
				AppController.isSound = false;
			}
			else
			{
				AppController.isSound = true;
				renderer.enabled = true;
			}
		}
	}
}
