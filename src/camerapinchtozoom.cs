using UnityEngine;
public class camerapinchtozoom : MonoBehaviour
{


		private float diff;
		private float camerabound;
		private float MinX, MaxX, MinY, MaxY;
		//this is the variable to be updated with the touch position while dragging.
		private Vector3 current_position=Vector3.zero;
		//this is the Touch variable to be updated with the touch position.
		private Vector3 hit_position = Vector3.zero;
		//this is the camera position to be updated with the camera position.
		private Vector3 camera_position = Vector3.zero;
		//speed at which the orthographic size changes while pinching.
      public  float orthoZoomSpeed = 0.1f; 

		void  Start ()
		{
		}

		void  Update()
		{
      
		
		diff = 3.6f - Camera.main.orthographicSize;
				
		MinX = -1 * (diff * 1.4f + diff * .36f);
		MaxX = 1 * (diff * 1.4f + diff * .36f);
		
		MinY = -1 * (diff * 0.72f + diff * .18f);
		MaxY = 1 * (diff * 0.72f + diff * .18f);
	  
		camerabound = Camera.main.orthographicSize * Screen.width / Screen.height;
		
			 if (Input.touchCount > 0)
				 {			
					 if (Input.GetTouch (0).phase == TouchPhase.Began || Input.touchCount == 2)						
									{
											hit_position = Input.GetTouch (Input.GetTouch (0).phase == TouchPhase.Ended ? 1 : 0).position;
											camera_position = transform.position;
									}
								}
	   if ((Input.touchCount > 0))
							{

                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
											current_position = Input.GetTouch (0).position;																				
													//calling Drag function
													LeftMouseDrag ();							
													
														
                    }
					}
			
				
				//zooming the camera when two fingers pinch.
				if (Input.touchCount == 2) {
                    Touch touchZero = Input.GetTouch(0);
						Touch touchOne = Input.GetTouch(1);
						// Find the position of the first tap from previous frame
						Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
						Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
						float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
						float currentMagnitude = (touchZero.position - touchOne.position).magnitude;
						float differenceInMagnitude = prevMagnitude - currentMagnitude;
						if (camera.isOrthoGraphic)
										{
												camera.orthographicSize += (differenceInMagnitude) * orthoZoomSpeed;
														if(camera.orthographicSize>3.6f)
															{
																camera.orthographicSize=3.6f;	
															}
															else if(camera.orthographicSize<1.0f)
															{
																camera.orthographicSize=1.0f;	
															}
														//to prevent zoom value from indefinite bound.
														camera.orthographicSize = Mathf.Max (camera.orthographicSize, 0.1F);
										}
				}
			}
			
		//Calling in Drag function when when touch is move
		void  LeftMouseDrag ()
		{  
			 GameTapController.CounterofTap=0;
				// From the Unity3D docs: "The z position is in world units from the camera." The y Axis is used as height
				// with the camera facing towards the x,y origin.
				current_position.z = hit_position.z = camera_position.y;
				// Get direction of movement.  (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
				// anyways.  
				Vector3 direction = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);
						// Invert direction to that terrain appears to move with the touch.
										direction *= -1;
						Vector3 position = camera_position + direction;
					  transform.position=position;
						transform.position = new Vector3(Mathf.Clamp(transform.position.x, MinX, MaxX), Mathf.Clamp(transform.position.y, MinY, MaxY), -10);
				
		}

	}
