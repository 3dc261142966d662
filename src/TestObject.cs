using UnityEngine;

public class TestObject : MonoBehaviour {
	Camera CameraToGet;
	// Use this for initialization
	void Start () {
		CameraToGet = GameObject.FindWithTag("MainCamera").camera;
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object when it is clicked through the main camera.
		if(Utility.isClicked_2D_CustomCamera(this.collider2D,CameraToGet))
		{
			Destroy(gameObject);
		}

	}
}
