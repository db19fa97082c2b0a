using UnityEngine;

public class StartingSlice : MonoBehaviour {

	public GameObject[] they;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Come ()
	{
		for(int i=0;i < they.Length;i++)
		{
			// Activates every listed object, then deactivates this one.
			they[i].SetActive(true);
		}
		gameObject.SetActive(false);
	}
}
