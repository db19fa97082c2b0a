/*
 * Slices this fruit when a touch rests on its collider on the given layer. Two halves fly apart
 * with mirrored x impulses, a splash is spawned and the fruit is destroyed. Each slice adds 0.01
 * to AppController.scaleBar.
 */
using UnityEngine;

public class Slice : MonoBehaviour {
	
	public LayerMask layer;
	public float yForce;
	public float xForce;
	
	public GameObject leftChild;
	public GameObject rightChild;
	public GameObject mySplash;
	
	private GameObject objectinstantiate1;
	private GameObject objectinstantiate2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isTouched() && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layer))
		{
			// This is to show bar
			
			if(AppController.scaleBar < 1)
			{
				AppController.scaleBar += 0.01f;
			}
			else
			{
				// Reached only once scaleBar is at least 1, after about 100 slices; this sets the
				// flag that BarFilling waits for.
				AppController.sliceAll = true;
				AppController.scaleBar = 1f;
				Destroy(gameObject);
			}
			
			objectinstantiate1 = (GameObject)Instantiate (leftChild,transform.position,leftChild.transform.rotation);
			objectinstantiate1.gameObject.rigidbody2D.AddForce(new Vector2 (-xForce,yForce), ForceMode2D.Impulse);
			
			objectinstantiate2 = (GameObject)Instantiate (rightChild,transform.position,rightChild.transform.rotation);
			objectinstantiate2.gameObject.rigidbody2D.AddForce(new Vector2 (xForce,yForce), ForceMode2D.Impulse);
			
			Instantiate (mySplash,transform.position,rightChild.transform.rotation);
			
			Destroy(gameObject);
		}
	}
}
