using UnityEngine;

/// <summary>
/// Has no fields or logic; both Unity callbacks are empty.
/// </summary>
public class TextBoxGUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
