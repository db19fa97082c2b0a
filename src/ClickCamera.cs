/*
 * Turns this sprite into a screenshot button on Android. Awake binds the current Android activity
 * and a gallery helper object, restores a persistent shot counter and makes sure the DCIM folder
 * exists. A single-finger touch that begins on the collider hides the buttons, saves a numbered
 * PNG and bumps the counter. Two seconds later a coroutine restores the buttons, plays the click
 * sound when music is on and asks the helper to register the file. The detected flag blocks a
 * second capture until that coroutine has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class ClickCamera : MonoBehaviour {
	
	public GameObject homeBtn;
	private Vector3 touchPosition3;
	private Vector2 touchPosition2;
	/// <summary>
	/// Set when a capture starts and cleared by the coroutine, so ssName is not overwritten before
	/// GalleryRefresh reads it.
	/// </summary>
	private bool detected;
	private SpriteRenderer selfRenderer;
	
	private int screenShotNumber;
	private string ssName;
	private string screenShotName = "CelebrityPizzaChef";
	
	AndroidJavaObject playerActivityContext = null;
	AndroidJavaObject gallery = null;
	
	// Use this for initialization
	void Awake () 
	{
		selfRenderer = this.GetComponent<SpriteRenderer>();
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		playerActivityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); 
		
		gallery = new AndroidJavaObject("com.garvavex.galleryupdate.GalleryUpdate");
		
		// initial screenshot number save
		if(!PlayerPrefs.HasKey("ScreenShot"))
		{
			// On the first run this stores 0 under ScreenShot, so the first file is
			// CelebrityPizzaChef0.png.
			PlayerPrefs.SetInt("ScreenShot",screenShotNumber);
			PlayerPrefs.Save();
		}
		else
		{
			screenShotNumber = PlayerPrefs.GetInt("ScreenShot");
		}
		
		CreateFolder();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.touchCount == 1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				touchPosition3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				
				touchPosition2 = new Vector2 (touchPosition3.x, touchPosition3.y);
				
				if(this.collider2D == Physics2D.OverlapPoint (touchPosition2) && !detected)
				{
					detected = true;
					
					// Hiding this button and the home button before the capture keeps them out of
					// the image.
					Buttons(false);
					ssName = screenShotName + screenShotNumber + ".png";
					
					Debug.Log("Camera Clicked " + ssName);
					
					Application.CaptureScreenshot("/../../../../DCIM/CelebrityPizzaChef/" +ssName);
					
					GalleryUpdate();
					
					// increase screnShot and save
					screenShotNumber++;
					PlayerPrefs.SetInt("ScreenShot",screenShotNumber);
					PlayerPrefs.Save();
					
					
				}
			}
		}
	}
	
	//this one makes insert image in gallery
	void GalleryUpdate()
	{
		StartCoroutine(GalleryUpdateRoutine());
	}
	
	//CORRUTINE
	IEnumerator GalleryUpdateRoutine()
	{
		yield return new WaitForSeconds(2f);
		if(AppController.music)
		{
			audio.Play();
		}
		
		Buttons(true);
		detected = false;
		
		gallery.CallStatic("GalleryRefresh",playerActivityContext,Application.persistentDataPath + "/../../../../DCIM/CelebrityPizzaChef/" +ssName);
	}
	
	//to create folder
	private void CreateFolder() {
		if (System.IO.Directory.Exists(Application.persistentDataPath + "/../../../../DCIM/CelebrityPizzaChef")) {
			Debug.Log("That path exists already.");
			return;
		}
		
		System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/../../../../DCIM/CelebrityPizzaChef");
	}
	
	
	// to hide and show buttons
	
	private void Buttons(bool show)
	{
		selfRenderer.enabled = show;
		homeBtn.SetActive(show);
	}
}
