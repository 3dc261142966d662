/*
 * Toggles an orthographic camera between two zoom sizes on a touch double tap while the game is
 * unpaused. The static TapState records whether the camera is zoomed in, and zooming back out also
 * recentres the camera.
 */
using UnityEngine;

public class DoubleTapZoomIn : MonoBehaviour
{
    private float clicked;
    private float clicktime;
    public static float clickdelayobject;
    public static float clickdelay = .2f;
    public static bool TapState;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Counts mouse presses and returns true when a second press comes within clickdelay seconds of
    /// the first. The count resets after a third press or once more than a second has passed.
    /// </summary>
    bool DoubleClick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clicked++;
            if (clicked == 1) clicktime = Time.time;
        }

        if (clicked > 1 && Time.time - clicktime < clickdelay)
        {
            clicked = 0;
            clicktime = 0;
            return true;
        }

        else if (clicked > 2 || Time.time - clicktime > 1) clicked = 0;

        return false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!AppCount.PauseGame)
        {
            for (var i = 0; i < Input.touchCount; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    // Relies on the platform's own tap count, so the second tap of a pair triggers
                    // the toggle.
                    if (Input.GetTouch(i).tapCount == 2)
                    {
                        print("Double Clicked");
                        if (TapState)
                        {
                            // 3.6 at (0, 0, -10) is the same wide view that HintGo restores.
                            ZoomIn(3.6f);
                            TapState = false;

                            transform.position = new Vector3(0, 0, -10);
                        }
                        else
                        {
                            TapState = true;
                            ZoomIn(2.2f);
                        }
                    }
                }
            }
        }
    }

    void ZoomIn(float size)
    {
        // Each zoom clears GameTapController's shared tap count, so the taps of a double tap do
        // not count toward its limit.
        GameTapController.CounterofTap = 0;
        camera.orthographicSize = size;
    }
}
