// Stand-in for the Presage (Ogury) ad SDK bridge, WPresage: no ad service can be had here, so every
// ad asked for is not found.
using UnityEngine;

public static class WPresage
{
	public interface IADHandler
	{
		void OnAdNotFound();
		void OnAdFound();
		void OnAdClosed();
	}

	public static void Initialize() { Debug.Log("Presage Initialize"); }

	public static void AdToServe(string type, IADHandler handler)
	{
		Debug.Log("Presage AdToServe " + type);
		handler.OnAdNotFound();
	}
}
