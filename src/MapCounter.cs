/*
 * Shows the saved mapCount total on a UILabel and keeps a static copy of it. When MapFounded
 * raises mapfound, the label is refreshed once from that copy, and any count of zero or below
 * shows as 0.
 */
using UnityEngine;

public class MapCounter : MonoBehaviour
{
    public static bool mapfound;
    public static int mapcount;
    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("mapCount").ToString();
        mapcount = PlayerPrefs.GetInt("mapCount");
    }

    // Update is called once per frame
    void Update()
    {
        if (mapfound)
        {
            print("printing fucking values " + mapcount);

            if (mapcount > 0)
            {
                gameObject.GetComponent<UILabel>().text = mapcount.ToString();
            }

            else
            {
                gameObject.GetComponent<UILabel>().text = "0";
            }

            mapfound = false;

        }
    }
}
