using UnityEngine;

public class UpperOut : MonoBehaviour {

	public GameObject remainningAll;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(this.collider2D))
		{
			if(AppController.isSound)
			{
				audio.Play();
			}
			
			gameObject.GetComponent<Animator>().SetTrigger("Out");
			AppController.clothesOut++;
			
			// The static counter is shared by these buttons and is not reset here; the rest
			// appears on the second tap.
			if(AppController.clothesOut == 2)
			{
				remainningAll.SetActive(true);
			}
		}
	}
}
