using UnityEngine;

public class OguryAPICall : MonoBehaviour {

    // Use this for initialization
    void Start () {
            // Starts the Presage SDK when this component starts.
            WPresage.Initialize ();
    }
	
	// Update is called once per frame
	void Update () {
	}
    
}
