/*
 * Requests an interstitial ad once when this object starts, passing a handler whose three
 * callbacks (ad not found, ad found, ad closed) only write a log line.
 */
using UnityEngine;

public class Add : MonoBehaviour {

    // Use this for initialization
    void Start () {
    	WPresage.IADHandler foundHandler = new WHandlerImpl();
		WPresage.AdToServe("interstitial", foundHandler);
    }
	
	// Update is called once per frame
	void Update () {
	}
    
    public class WHandlerImpl : WPresage.IADHandler {

	    public void OnAdNotFound() {
		    Debug.Log("onAdNotFound");
	    }

	    public void OnAdFound() {
		    Debug.Log("onAdFound");
	    }

	    public void OnAdClosed() {
		    Debug.Log("onAdClosed");
	    }

    };
}
