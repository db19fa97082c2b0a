using UnityEngine;

public class GirlController : MonoBehaviour {

	public GameObject pizzaPlate;
	public GameObject pizzaTransfer;
	bool startIt;
	public GameObject barPizza;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// startIt fires the triggers once after demoOver turns true; HomeRetry clears demoOver on
		// retry.
		if(AppController.demoOver && !startIt)
		{
			
			barPizza.GetComponent<Animator>().SetTrigger("Girl");
			startIt = true;
			pizzaPlate.GetComponent<Animator>().SetTrigger("Eat");
			pizzaTransfer.GetComponent<Animator>().SetTrigger("Eat");
		}
	}
}
