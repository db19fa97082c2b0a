using UnityEngine;

public class OvenCome : MonoBehaviour {
	
	public GameObject[] all;
	public GameObject ovenScreen;
	// Use this for initialization
	void Awake () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			ovenScreen.SetActive(true);
			// Shows the oven screen and hides every listed object in one tap.
			for(int i = 0;i< all.Length;i++)
			{
				all[i].SetActive(false);
			}
		}
	}
}
