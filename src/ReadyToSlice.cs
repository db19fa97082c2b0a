using UnityEngine;

public class ReadyToSlice : MonoBehaviour {

	public GameObject next;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void AtLast()
	{
		// The trigger name must exist on the next object's Animator.
		next.GetComponent<Animator>().SetTrigger("Slice");
	}
	
	void StartSlice()
	{
	}
}
