/*
 * When AppController.music is on, shows the music icon and plays this AudioSource; when it is off,
 * hides the icon and stops the sound. Each tap flips the flag and both of these together.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
	
	}

	void Start () 
	{
		if(AppController.music)
		{
			renderer.enabled = true;
			audio.Play();
		}
		else
		{
			renderer.enabled = false;
			audio.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(this.collider2D))
		{
			if(AppController.music)
			{
				renderer.enabled = false;
				AppController.music = false;
				audio.Stop();
			}
			else
			{
				AppController.music = true;
				renderer.enabled = true;
				audio.Play();
			}
		}
	}
}
