using UnityEngine;

public class DestroySplash : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		// Plays on each activation, only while sound is on.
		if(AppController.isSound)
		{
			audio.Play();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	void AtLast()
	{
		// Destroys the whole splash object.
		Destroy(gameObject);
	}
}
