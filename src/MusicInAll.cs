using UnityEngine;

public class MusicInAll : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Starts this scene's music only if music is on at load.
		if(AppController.music)
		{
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
