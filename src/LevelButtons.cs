using UnityEngine;

public class LevelButtons : MonoBehaviour {

	public int changeLevel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall1();
			// Loads the scene index set in the inspector for this button.
			Application.LoadLevel(changeLevel);
		}
	}
}
