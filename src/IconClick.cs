using UnityEngine;

public class IconClick : MonoBehaviour {

	public GameObject remainningAll;
	public GameObject transparent;
	public bool icon;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall1();
			// One script serves both buttons: icon hides the rest behind the transparent layer,
			// otherwise restores it.
			if(icon)
			{
				remainningAll.SetActive(false);
				transparent.SetActive(true);
			}
			else
			{
				remainningAll.SetActive(true);
				transparent.SetActive(false);
			}
		}
	}
}
