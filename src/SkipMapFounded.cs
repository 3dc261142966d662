/*
 * Steps through a sequence of text lines that are siblings of this button, one click at a time,
 * while AppCount.PauseGame is held true. Lines are found by name: counter starts at 2, so the
 * first step looks for a sibling named "2" and treats the sibling just before it as the line being
 * typed. Each line takes two steps, a click or a finished typewriter then a click: the first
 * completes the current line instantly, the second swaps in the next. A line whose text is
 * "EndHere" closes the panel and unpauses the game.
 */
using ChartboostSDK;
using UnityEngine;
using System.Collections;

public class SkipMapFounded : MonoBehaviour
{
    GameObject BarObject;
    int counter;
    public int SceneType;
    bool loadnextlevelonend;
    int countset;
    int CounterChangeAction;
    Camera Cam;
    GameObject nextline;
    bool checklast;
    Color nextlinecolor;
    // Use this for initialization
    void Start()
    {
        Cam = GameObject.FindWithTag("UiCam").camera;
        AppCount.PauseGame = true;
        BarObject = gameObject.transform.parent.gameObject;
        counter = 2;
        countset = 1;
        CounterChangeAction = 0;

        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;

    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D_CustomCamera(this.collider2D, Cam))
        {
            audio.Play();
            // Finishing step: charsPerSecond of 10000 with no fade or delay makes the
            // TypewriterEffect complete at once. If no sibling is named counter, nothing changes
            // and the next click repeats this step.
            if (CounterChangeAction == 0)
            {
                
                for (int i = 0, child = BarObject.transform.childCount; i < child; i++)
                {

                    if (BarObject.transform.GetChild(i).gameObject.name == counter.ToString())
                    {
                        // The line named counter must not be the first child, since its
                        // predecessor is read at i - 1.
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 10000;
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().fadeInTime = 0.0f;
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine = 0.0f;
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
                        CounterChangeAction = 1;

                    }

                }
            }
            else if (CounterChangeAction == 1)
            {
                CounterChangeAction = 0;
                for (int i = 0, child = BarObject.transform.childCount; i < child; i++)
                {

                    if (BarObject.transform.GetChild(i).gameObject.name == counter.ToString())
                    {
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
                        BarObject.transform.GetChild(i - 1).gameObject.SetActive(false);
                        BarObject.transform.GetChild(i).gameObject.SetActive(true);
                        nextlinecolor = BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color;
                        // The new line starts fully transparent and loadnextline restores its
                        // alpha 0.3s later. nextline and nextlinecolor must be set before the Invoke.
                        BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color = new Color(nextlinecolor.r, nextlinecolor.g, nextlinecolor.b,0f);
                        nextline = BarObject.transform.GetChild(i).gameObject;
                       
                        Invoke("loadnextline", 0.3f);
                        BarObject.transform.GetChild(i).gameObject.SetActive(true);
                        if (BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text == "EndHere")
                        {
                            BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text = " ";
                            InitallizeGame.BotBarObjectGlobal.SetActive(true);
                            print(counter.ToString() + " == " + child.ToString());
                            gameObject.GetComponent<UILabel>().text = string.Empty;
                            checklast = true;
                            // Disabling the collider stops further clicks from reaching this
                            // script.
                            gameObject.collider2D.enabled = false;
                            gameObject.transform.parent.gameObject.SetActive(false);
                            AppCount.PauseGame = false;
                        }

                    }

                }
                // counter advances after each swap, so the next pass looks for the sibling named
                // one higher, e.g. "3" after "2".
                countset++;
                counter = counter + 1;
            }

        }


        // A finished typewriter moves straight to the swap step, unless the last line has been
        // reached.
        if (AppCount.FinishTypeing)
        {
            if (!checklast)
            {
                CounterChangeAction = 1;
                gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
            }
            AppCount.FinishTypeing = false;
        }
    }
    /// <summary>
    /// Restores full alpha on the line made transparent by the swap step, using the colour saved
    /// before that.
    /// </summary>
    void loadnextline()
    {
        
        nextline.GetComponent<UILabel>().color = new Color(nextlinecolor.r, nextlinecolor.g, nextlinecolor.b, 1f);
    }

    IEnumerator loadnextlevel()
    {
        if (AppCount.FinishTypeing)
        {
            yield return new WaitForSeconds(0.0f);

            Application.LoadLevel(Application.loadedLevel + 1);
        }

    }
}
