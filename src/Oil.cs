/*
 * Drives two animators from overlaps: the spray bottle starts and runs the bubble animation, and
 * the water bottle shows the water and runs its animation. Each one pauses when its overlap ends.
 */
using UnityEngine;

public class Oil : MonoBehaviour
{
	public GameObject spray;
	public GameObject animVala;
	Animator anim;

	public GameObject waterBottle;
	public GameObject water;
	Animator waterAnim;

	bool chal;

	// Use this for initialization
	void Start ()
	{
		waterAnim = water.GetComponent<Animator> ();
		anim = animVala.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameObject.collider2D.bounds.Intersects(spray.collider2D.bounds))
		{
			// chal makes the Bubble trigger fire only on the first overlap.
			if(!(chal)){
				
				anim.SetTrigger("Bubble");
				chal=true;
			}
			anim.speed=1f;
		}
		else if(AppController.bubbles<3)
		{
			// Until three bubble steps are counted, the bubbles freeze when the spray leaves; from
			// three on they keep playing.
			anim.speed=0f;
		}
		else{
			
			anim.speed=1f;
		}

		if(gameObject.collider2D.bounds.Intersects(waterBottle.collider2D.bounds))
		{

			water.SetActive(true);
			anim.SetTrigger("Go");
			waterAnim.speed=1f;
		}
		else{
			
			waterAnim.speed=0f;
		}
	}
}
