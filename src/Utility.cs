using UnityEngine;

/// <summary>
/// Touch helpers and button clicks shared by the scripts.
/// </summary>
public class Utility
{
	// The last point under the finger, kept while no finger is down.
	static Vector2 lastPosition;

	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D(int index)
	{
		return Input.GetTouch(index).phase;
	}

	public static Vector2 getPositionVector2()
	{
		if(Input.touchCount > 0)
		{
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			lastPosition = new Vector2(point.x, point.y);
		}
		return lastPosition;
	}

	// One touch that began this frame on the given collider.
	public static bool isClicked_2D(Collider2D coll)
	{
		return Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began
			&& coll == Physics2D.OverlapPoint(getPositionVector2());
	}

	public static void SoundCall0()
	{
		Click("Click0");
	}

	public static void SoundCall1()
	{
		Click("Click1");
	}

	// The click sounds are audio sources in the scene, found by name.
	static void Click(string name)
	{
		if(AppController.isSound)
		{
			GameObject.Find(name).audio.Play();
		}
	}
}
