// Stand-in for the Chartboost ad SDK. There is no ad server: nothing is ever cached, and a show
// request is only printed and kept in Host.log.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation GameLoopEnd = new CBLocation("Game Loop End");

		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static bool hasInterstitial(CBLocation location) { return false; }

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost showInterstitial " + location);
		}
	}
}
