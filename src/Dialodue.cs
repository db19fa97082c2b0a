using UnityEngine;

public class Dialodue : MonoBehaviour {
	
	public GameObject[] colls;
	public bool	tick;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			Utility.SoundCall0();
			// tick marks the quit button; the other re-enables the listed colliders and closes the
			// dialog.
			if(tick)
			{
				Application.Quit();
			}
			else
			{
				for(int i = 0; i < colls.Length;i++)
				{
					colls[i].collider2D.enabled = true;
				}
				transform.parent.gameObject.SetActive(false);
			}
		}
	}
}
