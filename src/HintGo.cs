/*
 * Runs the hint button. When it is clicked through the UI camera while hints remain and play is
 * unpaused, it resets the main camera, matches each label under ActiveList to a same-named child
 * of ActoveObjects and picks one at random. On later frames it spawns an itemfind pointer at
 * FindHint and moves it toward that object. hintReady stops a new hint starting until the pointer
 * arrives, and CBar icons are hidden to show how many of five hints are used.
 */
using UnityEngine;

public class HintGo : MonoBehaviour
{
    private Camera CameraToGet;
    public static GameObject[] ActiveListGOArray;
    public string[] ListedObjectNames;
    private bool startPointer;
    private bool movePointer;
    private bool hintReady;
    private bool pointerArrived;

    private int randno;
    public GameObject FindHint;

    private GameObject objectfindani;

    public GameObject[] CBar;
    public static bool UpdateHintCounter;

    public GameObject MainCam;
    private Vector3 pointerTarget;
    // Use this for initialization
    void Start()
    {
        CameraToGet = GameObject.FindWithTag("UiCam").camera;
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;
        hintReady = true;
        // With 2 hints left, 5 - 2 = 3 bar icons are hidden, so CBar needs at least that many
        // entries.
        HintFindVisual(5 - AppCount.hintAvail);
    }

    // Update is called once per frame
    void Update()
    {
        if (hintReady)
        {
            if (!AppCount.PauseGame)
            {
                if (Utility.On_Click3D_GUICAMERA(collider, CameraToGet) && AppCount.hintAvail > 0)
                {
                    print("Hint Button is Click");
                    UpdateHintCounter = true;
                    MainCam.camera.orthographicSize = 3.6f;
                    MainCam.transform.position = new Vector3(0, 0, -10);
                    // The camera is reset to the wide 3.6 view, so clearing TapState makes the
                    // next double tap in DoubleTapZoomIn zoom in.
                    DoubleTapZoomIn.TapState = false;
                    audio.Play();

                    print("Working With Camera");
                    GameObject activelistnam = GameObject.Find("ActiveList");
                    int countchil = activelistnam.transform.childCount;

                    if (countchil > 0)
                    {
                        int end = GameObject.Find("ActoveObjects").transform.childCount;
                        ListedObjectNames = new string[countchil];
                        ActiveListGOArray = new GameObject[countchil];
                        //for snap 
                        for (int i = 0; i < countchil; i++)
                        {
                            //getting name 
                            string listedName = activelistnam.transform.GetChild(i).gameObject.GetComponent<UILabel>().text;
                            // Label text uses spaces where object names use underscores: "Old
                            // Lamp" matches an object named "Old_Lamp".
                            listedName = listedName.Replace(" ", "_");
                            ListedObjectNames[i] = listedName;

                            //get all object in my scene and store inside array 
                            for (int j = 0; j < end; j++)
                            {
                                if (ListedObjectNames[i] == GameObject.Find("ActoveObjects").transform.GetChild(j).gameObject.name)
                                {
                                    // If no child matches a label, that array entry stays null.
                                    ActiveListGOArray[i] = GameObject.Find("ActoveObjects").transform.GetChild(j).gameObject;
                                }
                            }
                        }
                        // The integer Random.Range excludes its upper bound, so randno is always a
                        // valid index.
                        randno = Random.Range(0, ActiveListGOArray.Length);
                        startPointer = true;
                        // One hint is used here, and UserStats is told the count changed.
                        AppCount.hintAvail--;
                        UserStats.hintchanged = true;
                        hintReady = false;
                    }
                }
            }
        }

        if (startPointer)
        {
            int countchil = ActiveListGOArray[randno].gameObject.transform.childCount;
            objectfindani = (GameObject)Instantiate(Resources.Load("Prefeb/itemfind"), FindHint.transform.position, gameObject.transform.rotation);
            //Find all Child here
            for (int i = 0; i < countchil; i++)
            {
                // Only the last child's position survives the loop, lowered by 0.2 units. With no
                // children, the target keeps its previous value.
                Vector3 v = ActiveListGOArray[randno].gameObject.transform.GetChild(i).gameObject.transform.position;
                pointerTarget = new Vector3(v.x, v.y - .2f, v.z);
            }

            movePointer = true;
            startPointer = false;
        }

        if (movePointer)
        {
            // Moves at most 0.3 units per frame. MoveTowards lands exactly on the target, which
            // lets the distance check reach zero.
            objectfindani.transform.position = Vector3.MoveTowards(objectfindani.transform.position, pointerTarget, 0.3f);
            if (Vector3.Distance(objectfindani.transform.position, pointerTarget) <= 0)
            {
                movePointer = false;
                // The pointer stays visible for 1.5 seconds after it arrives.
                Destroy(objectfindani, 1.5f);
                pointerArrived = true;
            }
        }

        if (pointerArrived)
        {
            hintReady = true;
            pointerArrived = false;
        }

        if (UpdateHintCounter)
        {
            // Uses the same used-hint formula as Start, so the bar matches the decrement made on
            // click.
            HintFindVisual(5 - AppCount.hintAvail);
            UpdateHintCounter = false;
        }

    }

    void HintFindVisual(int Count)
    {
        for (int i = 0; i < Count; i++)
        {
            CBar[i].SetActive(false);
        }
    }
}
