using UnityEngine;

public class closeparent : MonoBehaviour
{
    public Camera UiCam;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Tapping hides the parent panel, this object with it, so it stops updating until the
        // panel is shown again.
        if (Utility.isClicked_2D_CustomCamera(collider2D, UiCam))
        {

            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
}
