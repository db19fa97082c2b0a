using UnityEngine;

public class PlayCross : MonoBehaviour {

	public int scene;
	public int buttonNumber;

	public GameObject all;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			
			// buttonNumber 1 loads the scene, 2 shows all and hides the parent panel; other values
			// do nothing.
			if(buttonNumber == 1)
			{
				Application.LoadLevel(scene);
			}
			if(buttonNumber == 2)
			{
				all.SetActive(true);
				transform.parent.gameObject.SetActive(false);
			}
		}
	}
}
