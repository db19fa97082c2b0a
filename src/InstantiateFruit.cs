/*
 * While active, spawns a random fruit every second at (x, y) with an impulse. It then picks the
 * next spawn's x at random and a sideways force that points back toward the center.
 */
using UnityEngine;

public class InstantiateFruit : MonoBehaviour {

	private Vector3 newPosition;
	private GameObject objectinstantiate;
	public GameObject[] fruit;
	
	
	public float x;
	public float y;
	
	public float xForce;
	public float yminForce;
	public float ymaxForce;
	
	
	
	// Use this for initialization
	void Start () 
	{
		Invoke("Inst",1);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void Inst ()
	{
		if(gameObject.activeInHierarchy)
		{
			Invoke("Inst",1);
		}
		
		newPosition = new Vector3(x,y,0);
		objectinstantiate= (GameObject)Instantiate (fruit[Random.Range(0,fruit.Length)],newPosition,transform.rotation);
		objectinstantiate.gameObject.rigidbody2D.AddForce(new Vector2 (xForce,Random.Range(yminForce,ymaxForce)), ForceMode2D.Impulse);
		
		x = Random.Range(-2.5f,2.5f);
		
		if(x > 0)
		{
			// For example, x=1 gives -20, which is clamped to -10, and x=-2.5 gives 8.
			xForce = -(20/x);
		}
		else
		{
			xForce = -(20/x);
		}
		
		if(xForce > 10)
		{
			xForce = 10f;
		}
		
		if(xForce < -10)
		{
			xForce = -10f;
		}
	}
}
