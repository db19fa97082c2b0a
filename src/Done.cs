using UnityEngine;

public class Done : MonoBehaviour {
	public GameObject camera;
	public GameObject chartBoostHere;
	public GameObject sond;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			// Shows sound, camera and ad objects, sets homeLast for the end screen, then hides its
			// own parent panel.
			sond.SetActive(true);
			camera.SetActive(true);
			chartBoostHere.SetActive(true);
			AppController.homeLast = true;
			transform.parent.gameObject.SetActive(false);
		}
	}
}
