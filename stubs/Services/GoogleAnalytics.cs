// Stand-in for the Android analytics bridge, GoogleAnalytics.GAActivity: there is no Android
// activity here, so each call is only printed.
using UnityEngine;

public static class GoogleAnalytics
{
	public static class GAActivity
	{
		public static void Call(string methodName, params object[] args)
		{
			Debug.Log("GAActivity " + methodName + " " + string.Join(", ", args));
		}
	}
}
