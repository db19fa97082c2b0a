/*
 * Lets one item be dragged onto finalPoint. A drop there adds to AppController.pizzaClothes, which
 * every Drag instance shares, and the fourth counted drop shows the well-done objects instead of
 * the normal drop sound. Releasing anywhere else snaps the item back to where it started.
 */
using UnityEngine;

public class Drag : MonoBehaviour {
	
	private bool detected;
	private Vector2 offset;
	
	private Vector3 initialPosition;
	
	public GameObject finalPoint;
	public LayerMask layer;
	public GameObject requiredObject;
	public GameObject mytick;
	public GameObject handHint;
	public GameObject item;
	public GameObject weldone;
	public GameObject sound;
	public GameObject sond;
	// Use this for initialization
	
	void Awake()
	{
		initialPosition = transform.position;
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isTouched())
		{
			// check whether touch down or not		
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layer))
			{
				// Keeps the grab point under the finger: with the item at (1,2) and the touch at
				// (0.5,2.5), offset is (0.5,-0.5), so the item does not jump to the touch.
				offset = new Vector2(this.transform.position.x - Utility.getPositionVector2().x,
				                     this.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
			}
			
			if(detected)
			{
				handHint.SetActive(true);
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, 
				                                 Utility.getPositionVector2().y + offset.y,
				                                 transform.position.z);
				
				if(gameObject.collider2D.bounds.Intersects(finalPoint.collider2D.bounds))
				{
					detected = false;
					
					if(AppController.isSound)
					{
						requiredObject.SetActive(true);
					}
					
					mytick.SetActive(true);
					handHint.SetActive(false);
					AppController.pizzaClothes ++;
					
					item.GetComponent<Animator>().SetTrigger("Items");
					
					// The check uses ==, so only the drop that brings the count to exactly 4
					// triggers the finish.
					if(AppController.pizzaClothes == 4)
					{
						sond.SetActive(true);
						weldone.SetActive(true);
					}
					else
					{
						sound.SetActive(true);
					}
					
					gameObject.SetActive(false);
				}
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				detected = false;
				transform.position = initialPosition;
				handHint.SetActive(false);
			}
		}
	}
}
