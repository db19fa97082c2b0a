/*
 * Each frame, sets the bar's x scale to AppController.scaleBar, which Slice raises toward 1; once
 * AppController.sliceAll is set, it shows the completion objects and stops fruit spawning, the
 * clock and the timer.
 */
using UnityEngine;

public class BarFilling : MonoBehaviour {

	public GameObject weldone;

	public GameObject instantiateFruits;
	public GameObject timer;
	public GameObject clock;
	public GameObject sond;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(AppController.sliceAll)
		{
			sond.SetActive(true);
			weldone.SetActive(true);
			instantiateFruits.SetActive(false);
			clock.SetActive(false);
			timer.SetActive(false);
		}
		
		else
		{
			transform.localScale = new Vector3(AppController.scaleBar,1,0);
		}
	}
}
