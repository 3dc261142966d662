using UnityEngine;

public class multiRez : MonoBehaviour {
	
	
	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		
		// Forces a 16:9 aspect whatever the device screen shape.
		gameObject.GetComponent<Camera>().aspect = 16.0f/9.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
