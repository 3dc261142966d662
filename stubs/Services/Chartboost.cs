// Stand-in for the Chartboost ad SDK (ChartboostSDK.Chartboost, CBLocation): no ad service can be
// had here, so no interstitial is ever cached and a request to show one is only printed.
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static bool hasInterstitial(CBLocation location) { return false; }
		public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost showInterstitial " + location); }
	}

	public sealed class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}
}
