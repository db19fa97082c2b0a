/*
 * Restores seven level flags from PlayerPrefs into AppController.level, forces the first one to 1,
 * and plays the Animator trigger for the highest unlocked level. On the first start after the
 * seventh level is unlocked, it records Done in PlayerPrefs. Every later start skips the
 * animation, enables all level colliders and places the figure at a fixed spot. CollsActive
 * enables the colliders up to the highest unlocked level.
 */
using UnityEngine;

public class Girl : MonoBehaviour {

	public GameObject[] colliders;
	// Use this for initialization
	void Start () 
	{
		// load

		if(!PlayerPrefs.HasKey("1st"))
		{
			PlayerPrefs.SetInt("1st", 0);
		}
		else
		{
			AppController.level[0] = PlayerPrefs.GetInt("1st");
		}

		
		if(!PlayerPrefs.HasKey("2nd"))
		{
			PlayerPrefs.SetInt("2nd", 0);
		}
		else
		{
			AppController.level[1] = PlayerPrefs.GetInt("2nd");
		}
		
		if(!PlayerPrefs.HasKey("3rd"))
		{
			PlayerPrefs.SetInt("3rd", 0);
		}
		else
		{
			AppController.level[2] = PlayerPrefs.GetInt("3rd");
		}
		
		if(!PlayerPrefs.HasKey("4th"))
		{
			PlayerPrefs.SetInt("4th", 0);
		}
		else
		{
			AppController.level[3] = PlayerPrefs.GetInt("4th");
		}
		
		if(!PlayerPrefs.HasKey("5th"))
		{
			PlayerPrefs.SetInt("5th", 0);
		}
		else
		{
			AppController.level[4] = PlayerPrefs.GetInt("5th");
		}
		
		if(!PlayerPrefs.HasKey("6th"))
		{
			PlayerPrefs.SetInt("6th", 0);
		}
		else
		{
			AppController.level[5] = PlayerPrefs.GetInt("6th");
		}
		
		if(!PlayerPrefs.HasKey("7th"))
		{
			PlayerPrefs.SetInt("7th", 0);
		}
		else
		{
			AppController.level[6] = PlayerPrefs.GetInt("7th");
		}
		
		// Level one is always unlocked, whatever was stored.
		AppController.level[0] = 1;
		
		
		if(!PlayerPrefs.HasKey("Done"))
		{
			PlayerPrefs.SetInt("Done", 0);
		}
		else
		{
			AppController.doneAll = PlayerPrefs.GetInt("Done");
		}
		
		if(AppController.doneAll != 0)
		{
			
			for(int i = 0;i <  colliders.Length;i++)
			{
				colliders[i].collider2D.enabled = true;
			}
			
			//last level done
			GetComponent<Animator>().enabled = false;
			transform.position = new Vector3(-0.83f,1.59f,0);
		}
		else if(AppController.level[6] == 1)
		{
			// Counting here means the next start takes the doneAll branch above instead of
			// replaying trigger 7.
			AppController.doneAll += 1;
			PlayerPrefs.SetInt("Done", AppController.doneAll);
			PlayerPrefs.Save();
			GetComponent<Animator>().SetTrigger("7");
		}
		else if(AppController.level[5] == 1)
		{
			GetComponent<Animator>().SetTrigger("6");
		}
		else if(AppController.level[4] == 1)
		{
			GetComponent<Animator>().SetTrigger("5");
		}
		else if(AppController.level[3] == 1)
		{
			GetComponent<Animator>().SetTrigger("4");
		}
		else if(AppController.level[2] == 1)
		{
			GetComponent<Animator>().SetTrigger("3");
		}
		else if(AppController.level[1] == 1)
		{
			GetComponent<Animator>().SetTrigger("2");
		}
		else if(AppController.level[0] == 1)
		{
			GetComponent<Animator>().SetTrigger("1");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void CollsActive()
	{
		// Scans from the last collider down. With level {1,1,1,0,0,0,0} the first nonzero entry is
		// index 2, so colliders 0 to 2 are enabled. colliders must not be longer than
		// AppController.level.
		for(int i = colliders.Length -1;i >= 0;i--)
		{
			if(AppController.level[i] != 0)
			{
				for(int j = 0;j <= i;j++)
				{
					colliders[j].collider2D.enabled = true;
				}
				break;
			}
		}
	}
}
