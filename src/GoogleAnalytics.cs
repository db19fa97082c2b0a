using UnityEngine;

/// <summary>
/// The game's Android activity, which sends Google Analytics events through generateGAEvent.
/// </summary>
public class GoogleAnalytics
{
	public static AndroidJavaObject GAActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
