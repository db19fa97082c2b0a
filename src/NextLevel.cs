using UnityEngine;

/// <summary>
/// Loads the scene index in scene on tap, or through Levell from an animation event.
/// </summary>
public class NextLevel : MonoBehaviour {
	public int scene;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (collider2D)) {
			
			Utility.SoundCall0();
			Application.LoadLevel(scene);
		}
	}

	void Levell(){

					Application.LoadLevel(scene);

		}
}
