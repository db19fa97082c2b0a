using UnityEngine;

public class OvenSound : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Plays once on start, only when sound is on.
		if(AppController.isSound)
		{
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
