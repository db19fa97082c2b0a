using UnityEngine;

public class SoundHere : MonoBehaviour {

	public bool sond=false;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Switches itself off after 5s if sond is set, else 2s, so it can fire again on the next
	/// enable. Audio plays only when sound is on.
	/// </summary>
	void OnEnable(){

		if(sond)
		Invoke ("Dis", 5f);
		else
			Invoke ("Dis", 2f);


		if (AppController.isSound) {

			audio.Play ();
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	void Dis(){

		gameObject.SetActive (false);
	}
}
