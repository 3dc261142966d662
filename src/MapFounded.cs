/*
 * Lets the player pick up a level's map piece by clicking it through the main camera while
 * unpaused. The click hides the bottom bar, plays the map sound, marks the level's map as found,
 * raises the stored and static map counts, and shows the matching child of the mapfounded message.
 * The piece then destroys itself, and a level already marked as found hides the piece on Start.
 */
using UnityEngine;

public class MapFounded : MonoBehaviour
{
    private Camera CameraToGet;
    public static bool CheckAnimation;
    public static bool CheckAnimationGlobal;

    private GameObject ShowMessage;
    private GameObject BotBar;
    private string GameObjectMapName;
    // Use this for initialization
    void Start()
    {
        CameraToGet = GameObject.FindWithTag("MainCamera").camera;
        audio.clip = SoundCont.MapOpenGlobal;
        string mapObjectName = gameObject.name;
        string spliter = "_";
        string[] nameParts = mapObjectName.Split(new string[] { spliter }, System.StringSplitOptions.RemoveEmptyEntries);
        // The object name must contain an underscore: "Map_Scroll" gives "Scroll", which names the
        // message child shown on pickup.
        GameObjectMapName = nameParts[1];
        print("object name after spliting " + GameObjectMapName);

        if (PlayerPrefs.GetInt("Level_" + AppCount.Level.ToString() + "_MapFound") == 1)
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!AppCount.PauseGame)
        {
            if (Utility.isClicked_2D_CustomCamera(collider2D, CameraToGet))
            {
                InitallizeGame.BotBarObjectGlobal.SetActive(false);
                audio.Play();
                int mapCount = PlayerPrefs.GetInt("mapCount");
                mapCount++;
                print(mapCount);
                // GameFinalize reads this flag to fill its MapCollected label.
                PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_MapFound", 1);
                MapCounter.mapcount++;
                PlayerPrefs.SetInt("mapCount", mapCount);
                print(PlayerPrefs.GetInt("mapCount"));
                MapCounter.mapfound = true;
                // An active object tagged mapfounded must exist here, because FindWithTag sees
                // only active objects.
                ShowMessage = GameObject.FindWithTag("mapfounded").gameObject;
                ShowMessage.SetActive(true);
                for (int i = 0; i < ShowMessage.transform.childCount; i++)
                {
                    if (ShowMessage.transform.GetChild(i).gameObject.name == GameObjectMapName)
                    {
                        ShowMessage.transform.GetChild(i).gameObject.SetActive(true);
                    }
                }

                Destroy(gameObject);
            }
        }
    }
}
