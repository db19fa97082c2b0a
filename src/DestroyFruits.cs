using UnityEngine;

public class DestroyFruits : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		// Destroys every object whose collider enters this trigger.
		Destroy(coll.gameObject);
	}
}
