/*
 * Sets up a level scene on Start: publishes the bottom bar for other scripts, pauses play, loads
 * the level prefab from Resources by LevelName and shows the opening dialog. BlockColliders turns
 * the colliders of objects tagged 3Dcollision on or off.
 */
using UnityEngine;

public class InitallizeGame : MonoBehaviour
{
    public static string[] LevelNames;
    public static bool showbigadd;

    public GameObject DialogAtStart;

    //BagSetObject
    public GameObject BotBarObject;
    public static GameObject BotBarObjectGlobal;

    private bool checkcorrentitem;

    public static bool updatetime;

    public static float timeupdate;

    public Camera MainCam;

    // Use this for initialization
    void Start()
    {
        BotBarObjectGlobal = BotBarObject;
        AppCount.PauseGame = true;
        AppCount.CanTouchAgain = true;
        // Example: "Old House" loads Prefeb/Scene/Old_House, and the instance is then renamed back
        // to the spaced name.
        GameObject levelObject = (GameObject)Instantiate(Resources.Load("Prefeb/Scene/" + AppCount.LevelName.Replace(" ", "_")));
        DialogAtStart.SetActive(true);

        levelObject.name = AppCount.LevelName;

    }

    public static void BlockColliders(bool Action)
    {
        // FindGameObjectsWithTag returns only active objects, so objects inactive at call time
        // keep their collider state.
        GameObject[] collisionObjects = GameObject.FindGameObjectsWithTag("3Dcollision");

        for (int i = 0; i < collisionObjects.Length; i++)
        {
            collisionObjects[i].gameObject.collider.enabled = Action;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }



}
