/*
 * Pans this object with a one-finger drag. When touch 0 begins, Update records the screen point
 * and the current position. On each move, LeftMouseDrag shifts that saved position by the reversed
 * world-space drag, then clamps it.
 */
using UnityEngine;

public class CameraMouseController : MonoBehaviour {
	
	float z;
	Vector3 hit_position = Vector3.zero;
	Vector3 current_position=Vector3.zero;
	Vector3 camera_position =Vector3.zero;
	// Use this for initialization
	void Start () {
		Screen.lockCursor = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Began)
			{
				hit_position = Input.GetTouch(0).position;
				camera_position=transform.position;
			}
		}
		
		if(Input.touchCount>0)
		{	
			if(Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				current_position=Input.GetTouch(0).position;
				LeftMouseDrag();
			}
		}
	}
	
	void LeftMouseDrag()
	{
		// Both screen points get a depth equal to the saved position's y before they are converted
		// to world space.
		current_position.z=hit_position.z=camera_position.y;
		Vector3 direction = Camera.main.ScreenToWorldPoint(current_position)-Camera.main.ScreenToWorldPoint(hit_position);
		direction=direction * -1;
		Vector3 position = camera_position + direction;
	    transform.position= position;
		
		transform.position=new Vector3(Mathf.Clamp(transform.position.x, -2.49f, 2.49f), Mathf.Clamp(transform.position.y, -1.19f, 2.59f), -10);
		
	}
	
}
