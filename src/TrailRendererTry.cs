using UnityEngine;

public class TrailRendererTry : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Follows the touch point every frame at z zero.
		transform.position = new Vector3(Utility.getPositionVector2().x,Utility.getPositionVector2().y,0);
	}
}
