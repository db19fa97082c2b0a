using UnityEngine;

public class ReadyGo : MonoBehaviour {

	public GameObject boy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by an animation event; it sets demoOver and hands over to the boy object.
	/// </summary>
	void AtLast(){
		AppController.demoOver=true;
		boy.SetActive (true);
		gameObject.SetActive (false);
	}
}
