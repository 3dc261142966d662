/*
 * Handles the end of a level once AppCount.GameOver is raised. It works out the completion time
 * from the remaining clock and stores the best score and best time per level in PlayerPrefs. It
 * then shows the GameOver panel and fills its Score, Time and MapCollected labels, finding each by
 * child name. The failing branch also sets a Message label, uses fixed English text for the clue
 * line and hides the object tagged nextbtn. The static helpers convert between seconds and "mm:ss"
 * text, adding localized unit words from LANG33 and LANG34.
 */
using UnityEngine;

public class GameFinalize : MonoBehaviour
{
    public GameObject GameOver;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (AppCount.GameOver)
        {
            print("Remaing time " + AppCount.LevelTimeRuning);
            // LevelTimeRuning must be "mm:ss" text; for example, "01:30" gives 90 seconds.
            int usetime = TimeConvertedIntoSecFromString(AppCount.LevelTimeRuning);
            // Completed time is the allotted total minus the time left: 300 allotted with 90 left
            // gives 210.
            int CompeletedTime = (int)AppCount.TotalObjectToFindTime - usetime;
            // An unset best score reads as 0, so the first positive score is always recorded.
            if (AppCount.TotalScore > PlayerPrefs.GetInt("Level_" + AppCount.Level.ToString() + "_BestScore"))
            {
                PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_BestScore", AppCount.TotalScore);
            }

            int bestTime = PlayerPrefs.GetInt("Level_" + AppCount.Level.ToString() + "_BestTime");
            // 0 means no best time has been saved yet; otherwise only a smaller, faster time
            // replaces the stored one.
            if (bestTime == 0 || bestTime > CompeletedTime)
            {
                print("Best time is recorded");
                PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_BestTime", CompeletedTime);
            }
            //Show Score and Time 

            if (AppCount.GamePass)
            {
                GameOver.SetActive(true);
                // Labels are matched by exact child name; children with other names are left
                // unchanged.
                for (int c = 0; c < GameOver.transform.childCount; c++)
                {
                    if (GameOver.transform.GetChild(c).gameObject.name == "Score")
                    {
                        GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG35") + " : " + AppCount.TotalScore;
                    }
                    if (GameOver.transform.GetChild(c).gameObject.name == "Time")
                    {
                        GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG36") + " : " + TimeFormateConverterFromInt(CompeletedTime);
                    }
                    if (GameOver.transform.GetChild(c).gameObject.name == "MapCollected")
                    {
                        if (PlayerPrefs.GetInt("Level_" + AppCount.Level.ToString() + "_MapFound") == 1)
                        {
                            GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG30") + " : " + PlayerPrefs.GetString("LANG31");
                        }
                        else
                        {
                            GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG30") + " : " + PlayerPrefs.GetString("LANG32");
                        }
                    }
                }
            }
            else
            {
                GameOver.SetActive(true);
                for (int c = 0; c < GameOver.transform.childCount; c++)
                {
                    if (GameOver.transform.GetChild(c).gameObject.name == "Message")
                    {
                        GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = "You Lose Try Again";
                    }
                    if (GameOver.transform.GetChild(c).gameObject.name == "Score")
                    {
                        GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG35") + " : " + AppCount.TotalScore;
                    }
                    if (GameOver.transform.GetChild(c).gameObject.name == "Time")
                    {
                        GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG36") + " : " + TimeFormateConverterFromInt(CompeletedTime);
                    }
                    if (GameOver.transform.GetChild(c).gameObject.name == "MapCollected")
                    {
                        if (PlayerPrefs.GetInt("Level_" + AppCount.Level.ToString() + "_MapFound") == 1)
                        {
                            GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = "Clue Collected : Found";
                        }
                        else
                        {
                            GameOver.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = "Clue Collected : Not Found";
                        }
                    }
                }
                // FindWithTag returns null when no active object has this tag, so the next button
                // must be active in the scene at this point.
                GameObject.FindWithTag("nextbtn").SetActive(false);
            }

            // Clearing the flag keeps the saving and panel setup from repeating every frame.
            AppCount.GameOver = false;
        }
    }

    public static string TimeFormateConverterFromInt(int TimeInSec)
    {
        // Example: 210 seconds gives 3 and 30, formatted as "03:30" and then split into "03" and
        // "30" around the localized unit words.
        int Min = TimeInSec / 60;
        int Seconds = TimeInSec % 60;
        string clock = string.Format("{0:00}:{1:00}", Min, Seconds);
        string spliter = ":";
        string[] Allvalues = clock.Split(new string[] { spliter }, System.StringSplitOptions.RemoveEmptyEntries);
        return Allvalues[0] + " " + PlayerPrefs.GetString("LANG33") + " " + Allvalues[1] + " " + PlayerPrefs.GetString("LANG34") + " ";
    }

    public static string TimeFormateConverterFromString(string TimeCurrnetFormate)
    {

        string spliter = ":";
        // Needs at least one colon; the first two parts become minutes and seconds.
        string[] Allvalues = TimeCurrnetFormate.Split(new string[] { spliter }, System.StringSplitOptions.RemoveEmptyEntries);
        return Allvalues[0] + " " + PlayerPrefs.GetString("LANG33") + " " + Allvalues[1] + " " + PlayerPrefs.GetString("LANG34") + " ";
    }

    public static int TimeConvertedIntoSecFromString(string TimeCurrnetFormate)
    {

        string spliter = ":";
        string[] Allvalues = TimeCurrnetFormate.Split(new string[] { spliter }, System.StringSplitOptions.RemoveEmptyEntries);
        // Throws if either part is not an integer or if there is no second part; for example,
        // "02:05" gives 125.
        return int.Parse(Allvalues[0]) * 60 + int.Parse(Allvalues[1]);
    }



}
