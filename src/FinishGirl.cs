using UnityEngine;

public class FinishGirl : MonoBehaviour {

	public GameObject boyDrag;
	public GameObject boyEat;
	public GameObject girlBar;
	public GameObject dialogBox;
	public GameObject plateBoy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void GirlWin ()
	{
		// Girl wins: freezes her bar, shows the dialog and removes the boy's drag, eat and plate
		// objects.
		girlBar.GetComponent<Animator>().speed = 0;
		dialogBox.SetActive(true);
		boyDrag.SetActive(false);
		boyEat.SetActive(false);
		plateBoy.SetActive(false);
		gameObject.SetActive(false);
	}
}
