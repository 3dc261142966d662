/*
 * While a touch that began on this object's 2D collider is held, the zoom, tap and double-tap
 * scripts on stopcam are disabled; when a touch ends, they are enabled again.
 */
using UnityEngine;

public class CameraStop : MonoBehaviour {
	
	Camera mainCamera;
	public GameObject stopcam;
	
	bool detected;
	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindWithTag("MainCamera").camera;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isTouched()){		
			if(Utility.getTouched_Phase2D(0)==TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector3())){
				stopcam.GetComponent<ZoomInOut>().enabled=false;
				stopcam.GetComponent<GameTapController>().enabled=false;
				stopcam.GetComponent<DoubleTapZoomIn>().enabled=false;
				
				detected=true;
				
			}
	
			// Once set, detected stays true. After that, every touch that ends re-enables the
			// three scripts, even one that began elsewhere.
			if(detected)
			{
	        	if(Utility.isTouched()&& Utility.getTouched_Phase2D(0)==TouchPhase.Ended){	      
					stopcam.GetComponent<ZoomInOut>().enabled=true;
					stopcam.GetComponent<GameTapController>().enabled=true;
					stopcam.GetComponent<DoubleTapZoomIn>().enabled=true;
	        	}	
			}
				 
	  }
		
	}
}
