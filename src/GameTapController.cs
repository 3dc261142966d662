/*
 * Limits how many taps a player may make. Each single-touch release while unpaused raises the
 * shared CounterofTap and signals XCounterBar to drop. Reaching TapsAvail blocks the scene
 * colliders and shows TapWarrning. The count also clears AutoTimeReset*60 frames after the last
 * tap.
 */
using UnityEngine;

public class GameTapController : MonoBehaviour
{
    public GameObject TapWarrning;
    public static int CounterofTap;
    public int TapsAvail;
    private int ResetCall;
    public int AutoTimeReset;

    // Use this for initialization
    void Start()
    {
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.CorrectItemFindGlobal;

    }

    // Update is called once per frame
    void Update()
    {
        if (CounterofTap >= TapsAvail)
        {
            InitallizeGame.BlockColliders(false);
            TapWarrning.SetActive(true);
            CounterofTap = 0;
        }

        //Reset Tap
        ResetCall--;
        if (ResetCall == 0)
        {
            CounterofTap = 0;
        }


        if (!AppCount.PauseGame)
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    if (Input.GetTouch(0).phase != TouchPhase.Moved)
                    {
                        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
                        // Example: AutoTimeReset 3 gives 180 frames, about three seconds at 60
                        // fps.
                        ResetCall = AutoTimeReset * 60;

                        if (hit.collider != null)
                        {
                            CounterofTap++;
                            XCounterBar.DemoteBar = true;
                        }
                        else
                        {
                            CounterofTap++;
                            XCounterBar.DemoteBar = true;
                        }
                    }
                }
            }
        }

    }
}
