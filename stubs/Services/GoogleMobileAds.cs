// Stand-in for the AdMob SDK and its Unity demo script (GoogleMobileAds.Api.AdRequest, AdSize,
// GoogleMobileAdsDemoScript): no ad service can be had here, so no interstitial is ever loaded.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }
}

// The component on the scene object "AddMob".
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static bool showaddinter;

	public void ShowInterstitial() { Debug.Log("AdMob: no interstitial is loaded"); }
}
