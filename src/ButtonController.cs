/*
 * Makes a UI button that, when clicked through UiCam, plays the shared click sound, waits for it
 * to finish and then acts according to TypeObject: replaying the level, saving progress and moving
 * on, returning to scene 1, or resuming from pause. A click also raises AppCount.ShowAddBig, which
 * the first ButtonController Update to see it turns into one interstitial attempt.
 * ResetLevelGeneric clears the shared game state before each scene change.
 */
using UnityEngine;
using ChartboostSDK;
using System.Collections;

public class ButtonController : MonoBehaviour
{
    public Camera UiCam;
    public int TypeObject;
    // Use this for initialization
    void Start()
    {
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;
    }

    // Update is called once per frame
    void Update()
    {
        // Chartboost is preferred and AdMob is used otherwise. Either path clears the flag, so
        // each click gets one attempt.
        if (AppCount.ShowAddBig)
        {
            if (Chartboost.hasInterstitial(CBLocation.MainMenu))
            {
                Chartboost.showInterstitial(CBLocation.MainMenu);
                AppCount.ShowAddBig = false;
            }
            else
            {
                GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                GoogleMobileAdsDemoScript.showaddinter = true;
                AppCount.ShowAddBig = false;
            }
        }
        // The flag is raised after this frame's ad check, so the ad attempt happens on a following
        // frame.
        if (Utility.On_Click3D_GUICAMERA(collider, UiCam))
        {
            
            AppCount.ShowAddBig = true;
            StartCoroutine(ButtonActivity());
        }
    }

    IEnumerator ButtonActivity()
    {

        // Plays the click and waits its length before acting.
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        // TypeObject 1 and 77 replay the current level, 2 saves progress and loads scene 3, 3 and
        // 6 go to scene 1, 4 resumes, 5 goes to scene 1 saving progress only on a pass, 7 saves
        // progress and replays; any other value only plays the click.
        if (TypeObject == 1)
        {

            ResetLevelGeneric();
            AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
            PlayerPrefs.SetInt("XCounter", 0);
            Application.LoadLevel(Application.loadedLevel);
            GoogleAnalytics.GAActivity.Call("generateGAScreenView", "Gamplay_" + AppCount.LevelName + "_Retry");
        
        }
        else if (TypeObject == 2)
        {
            ResetLevelGeneric();
            PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
            PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
            // The current level is stored as 2 and the next as 1; for Level 4 this writes
            // Level_4_Unclocked = 2 and Level_5_Unclocked = 1.
            PlayerPrefs.SetInt("Level_" + AppCount.Level + "_Unclocked", 2);
            PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1) + "_Unclocked", 1);
            Application.LoadLevel(3);
        }
        else if (TypeObject == 3)
        {
            ResetLevelGeneric();
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));
            Application.LoadLevel(1);
        }
        else if (TypeObject == 4)
        {
            AppCount.PauseGame = false;
            // Hides the pause panel this button sits in and calls BlockColliders(true), the
            // opposite of the false passed in ResetLevelGeneric.
            gameObject.transform.parent.gameObject.SetActive(false);
            InitallizeGame.BlockColliders(true);
        }
        else if (TypeObject == 5)
        {
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));
            // GamePass must be read before ResetLevelGeneric runs, since that method clears it.
            if (AppCount.GamePass)
            {
                PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
                PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
                PlayerPrefs.SetInt("Level_" + AppCount.Level + "_Unclocked", 2);
                PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1) + "_Unclocked", 1);
                PlayerPrefs.SetInt("Level_" + (AppCount.Level) + "_Unclocked", 2);
            }
            ResetLevelGeneric();
            Application.LoadLevel(1);
        }
        else if (TypeObject == 6)
        {
            ResetLevelGeneric();
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));

            Application.LoadLevel(1);
        }
        else if (TypeObject == 7)
        {
            ResetLevelGeneric();
            AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
            PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
            PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
            PlayerPrefs.SetInt("Level_" + AppCount.Level + "_Unclocked", 2);
            PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1) + "_Unclocked", 1);
            PlayerPrefs.SetInt("XCounter", 0);
            Application.LoadLevel(Application.loadedLevel);
            GoogleAnalytics.GAActivity.Call("generateGAScreenView", "Gamplay_" + AppCount.LevelName + "_Retry");
        }
        else if (TypeObject == 77)
        {
            ResetLevelGeneric();
            AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
            PlayerPrefs.SetInt("XCounter", 0);
            Application.LoadLevel(Application.loadedLevel);
            GoogleAnalytics.GAActivity.Call("generateGAScreenView", "Gamplay_" + AppCount.LevelName + "_Retry");
        }
    }

    /// <summary>
    /// Zeroes score and item counters, clears the over, pause and pass flags, unblocks colliders
    /// and raises ItemLeft.CheckUpdated.
    /// </summary>
    void ResetLevelGeneric()
    {
        AppCount.GameOver = false;
        AppCount.PauseGame = false;
        AppCount.GamePass = false;
        InitallizeGame.BlockColliders(false);
        AppCount.TotalScore = 0;
        AppCount.TotalItemLeft = 0;
        ItemLeft.counter = 0;
        ItemLeft.CheckUpdated = true;
    }
}
