using UnityEngine;

public class GirlStart : MonoBehaviour {

	public GameObject girlArm;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Rotate()
	{
		// The Eat trigger must exist on the arm's Animator.
		girlArm.GetComponent<Animator>().SetTrigger("Eat");
	}
}
