/*
 * Runs per-scene setup: GameReset wipes all PlayerPrefs, level 1 raises
 * AppCount.chartBoostMainMenu, and level 2 makes Update try one interstitial, Chartboost first and
 * AdMob otherwise.
 */
using UnityEngine;
using ChartboostSDK;

public class TouchDetection : MonoBehaviour
{
    public int level;
    public bool GameReset;
    bool loadadd;
    // Use this for initialization
    void Start()
    {
       
        if (GameReset)
        {
            PlayerPrefs.DeleteAll();
        }

        if (level == 1)
        {
            AppCount.chartBoostMainMenu = true;

        }
        else if (level == 2)
        {
            loadadd = true;
           
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (loadadd)
        {
            if (Chartboost.hasInterstitial(CBLocation.MainMenu))
            {
                Chartboost.showInterstitial(CBLocation.MainMenu);
                loadadd = false;
            }
            else
            {
                // loadadd is cleared on both branches, so only one attempt is made per scene
                // start.
                GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                GoogleMobileAdsDemoScript.showaddinter = true;
                loadadd = false;
            }
        }
    }
}
