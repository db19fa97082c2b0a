/*
 * WeldoneLast marks the current level as done, shows the done object, disables the listed
 * colliders, saves seven level flags to PlayerPrefs and hides itself.
 */
using UnityEngine;

public class WellDone : MonoBehaviour {


	public GameObject[] colliders;
	public GameObject done;
	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void WeldoneLast(){
		
		for(int i=0;i<AppController.level.Length;i++)
		{
			// Entry i belongs to scene i+2; for example, in scene 4 entry 2 is set to 1.
			if(i+2==Application.loadedLevel)
			{
				AppController.level[i]=1;
			}
		}
		
		
		done.SetActive(true);
		for(int i=0;i<colliders.Length;i++)
			colliders[i].collider2D.enabled=false;
		
		// Seven entries are written, so level must have at least seven elements.
		PlayerPrefs.SetInt("1st", AppController.level[0]);
		PlayerPrefs.SetInt("2nd", AppController.level[1]);
		PlayerPrefs.SetInt("3rd", AppController.level[2]);
		PlayerPrefs.SetInt("4th", AppController.level[3]);
		PlayerPrefs.SetInt("5th", AppController.level[4]);
		PlayerPrefs.SetInt("6th", AppController.level[5]);
		PlayerPrefs.SetInt("7th", AppController.level[6]);
		PlayerPrefs.Save();

		gameObject.SetActive(false);

			
	}
}
