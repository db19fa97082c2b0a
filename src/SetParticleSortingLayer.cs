/*
 * Copies the chosen sorting layer name and order onto this object's particle renderer once, in
 * Start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour
{
	public string sortingLayerName;
	public int sortOrder;
	
	// Use this for initialization
	void Start ()
	{
		particleSystem.renderer.sortingLayerName = sortingLayerName;
		particleSystem.renderer.sortingOrder = sortOrder;
	}
}
