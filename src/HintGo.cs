using UnityEngine;

public class HintGo : MonoBehaviour
{
    private Camera CameraToGet;
    public static GameObject[] ActiveListGOArray;
    public string[] ListedObjectNames;
    private bool hintfindstart;
    private bool hintfindstart1;
    private bool hintfindstart2;
    private bool hintfindstart3;

    private int randno;
    public GameObject FindHint;

    private GameObject objectfindani;

    public GameObject[] CBar;
    public static bool UpdateHintCounter;

    public GameObject MainCam;
    private Vector3 t_pos;
    // Use this for initialization
    void Start()
    {
        CameraToGet = GameObject.FindWithTag("UiCam").camera;
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;
        hintfindstart2 = true;
        HintFindVisual(5 - AppCount.hintAvail);
    }

    // Update is called once per frame
    void Update()
    {
        if (hintfindstart2)
        {
            if (!AppCount.PauseGame)
            {
                if (Utility.On_Click3D_GUICAMERA(collider, CameraToGet) && AppCount.hintAvail > 0)
                {
                    print("Hint Button is Click");
                    UpdateHintCounter = true;
                    MainCam.camera.orthographicSize = 3.6f;
                    MainCam.transform.position = new Vector3(0, 0, -10);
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
                            string tempname1 = activelistnam.transform.GetChild(i).gameObject.GetComponent<UILabel>().text;
                            tempname1 = tempname1.Replace(" ", "_");
                            ListedObjectNames[i] = tempname1;

                            //get all object in my scene and store inside array 
                            for (int j = 0; j < end; j++)
                            {
                                if (ListedObjectNames[i] == GameObject.Find("ActoveObjects").transform.GetChild(j).gameObject.name)
                                {
                                    ActiveListGOArray[i] = GameObject.Find("ActoveObjects").transform.GetChild(j).gameObject;
                                }
                            }
                        }
                        randno = Random.Range(0, ActiveListGOArray.Length);
                        hintfindstart = true;
                        AppCount.hintAvail--;
                        UserStats.changedhappend1 = true;
                        hintfindstart2 = false;
                    }
                }
            }
        }

        if (hintfindstart)
        {
            int countchil = ActiveListGOArray[randno].gameObject.transform.childCount;
            objectfindani = (GameObject)Instantiate(Resources.Load("Prefeb/itemfind"), FindHint.transform.position, gameObject.transform.rotation);
            //Find all Child here
            for (int i = 0; i < countchil; i++)
            {
                Vector3 v = ActiveListGOArray[randno].gameObject.transform.GetChild(i).gameObject.transform.position;
                t_pos = new Vector3(v.x, v.y - .2f, v.z);
            }

            hintfindstart1 = true;
            hintfindstart = false;
        }

        if (hintfindstart1)
        {
            objectfindani.transform.position = Vector3.MoveTowards(objectfindani.transform.position, t_pos, 0.3f);
            if (Vector3.Distance(objectfindani.transform.position, t_pos) <= 0)
            {
                hintfindstart1 = false;
                Destroy(objectfindani, 1.5f);
                hintfindstart3 = true;
            }
        }

        if (hintfindstart3)
        {
            hintfindstart2 = true;
            hintfindstart3 = false;
        }

        if (UpdateHintCounter)
        {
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
