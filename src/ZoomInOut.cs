using UnityEngine;

/// <summary>
/// Pans the camera with a one-finger drag, only while the game is unpaused and
/// DoubleTapZoomIn.TapState is set.
/// </summary>
public class ZoomInOut : MonoBehaviour
{
    public float perspectiveZoomSpeed;
    public float orthoZoomSpeed;
    float z;
    /// <summary>
    /// A negative odd value leaves remainder -1, which is still non-zero, so it counts as odd.
    /// </summary>
    public static bool IsOdd(int value)
    {
        return !(value % 2 == 0);
    }
    int clampmove;
    public GameObject[] Screncord;
    GameObject bgimage;
    float camerabound;
    float bg_image_bound;
    bool imageloaded;
    float bg_image_y_bound;

    // Use this for initialization
    void Start()
    {
    }
    Vector3 hit_position = Vector3.zero;
    Vector3 current_position = Vector3.zero;
    Vector3 camera_position = Vector3.zero;
    // Update is called once per frame
    void Update()
    {
        if (!AppCount.PauseGame)
        {
            if (DoubleTapZoomIn.TapState)
            {

                print("Can Move the Camera Now");
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // The touch and camera positions are captured when the touch begins. Each
                        // drag offset is measured from this anchor rather than added frame by
                        // frame.
                        hit_position = Input.GetTouch(0).position;
                        camera_position = transform.position;
                    }
                }

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        current_position = Input.GetTouch(0).position;

                        LeftMouseDrag();
                    }
                }
            }
        }
    }

    void LeftMouseDrag()
    {
        // ScreenToWorldPoint takes z as the distance from the camera. With an orthographic camera
        // it does not change x or y.
        current_position.z = hit_position.z = camera_position.y;

        // Any drag resets the tap counter.
        GameTapController.CounterofTap = 0;

        // From the Unity3D docs: "The z position is in world units from the camera."  In my case I'm using the y-axis as height
        // with my camera facing back down the y-axis.  You can ignore this when the camera is orthograhic.

        // Get direction of movement.  (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
        // anyways.  
        Vector3 direction = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);

        // Invert direction to that terrain appears to move with the mouse.
        direction = direction * -1;

        // The offset is applied to the camera position captured at touch start, so the view
        // follows the finger without drifting.
        Vector3 position = camera_position + direction;
        transform.position = position;

        if (DoubleTapZoomIn.TapState)
        {
            // Keeps the zoomed view inside fixed bounds. For example, x = 3 becomes 2.48. z stays
            // at -10.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -2.48f, 2.48f), Mathf.Clamp(transform.position.y, -0.69f, 1.2f), -10f);
        }
        else
        {
            // When not zoomed, the camera is pinned to the origin.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, 0f, 0f), Mathf.Clamp(transform.position.y, 0f, 0f), -10f);
        }
    }

}
