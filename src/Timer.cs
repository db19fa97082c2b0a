/*
 * Counts timer down in FixedUpdate and keeps a two-digit text of whole seconds for OnGUI to draw,
 * sized and placed through AppController.getMWidth and getMHeight. At zero it disables the bar's
 * BarFilling, shows timeOver and deactivates the spawner, the clock and itself.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	public GameObject timeOver;
	public GameObject instantiateFruits;
	public GameObject clock;
	public GameObject barRed;
	public float timer;
	public float fontSize;
	public GUIStyle testFont;
	private string seconds;
	public static string totalTime;
	
	public Vector2 timerPosition;
	
	private bool GameEnd;

	// Use this for initialization
	void Start () 
	{
		GameEnd = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void FixedUpdate ()
	{
		if(!GameEnd)
		{
			timer -= Time.deltaTime;
		}
		
		if(timer <= 0)
		{
			GameEnd = true;
			barRed.GetComponent<BarFilling>().enabled = false;
			timeOver.SetActive(true);
			clock.SetActive(false);
			instantiateFruits.SetActive(false);
			gameObject.SetActive(false);
		}
		
		// The cast truncates toward zero: 7.6 becomes 7, shown as 07, and -0.3 becomes 0, shown as
		// 00.
		int timerInt = (int)timer;
		seconds = timerInt.ToString();
		
		if(seconds.Length == 1)
		{
			seconds = "0" + seconds;
		}
	}
	
	void OnGUI()
	{
		testFont.fontSize = (int)AppController.getMWidth(fontSize);	
		totalTime = seconds;
		GUI.Label(new Rect(AppController.getMWidth(timerPosition.x), AppController.getMHeight(timerPosition.y),0,0), totalTime,testFont);
	}
}
