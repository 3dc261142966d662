/*
 * Makes a collider act as an in-game button clicked through the UI camera UCAM. Type 1 toggles
 * sound on and off and swaps its sprite; Type 2 opens the sound settings box and pauses play.
 */
using UnityEngine;

public class GamePlayButtonCOnt : MonoBehaviour
{
    public int Type;
    public Camera UCAM;
    public GameObject Box;
    public Sprite[] RequireSprite;
    /// <summary>
    /// These are static, so the volumes saved when muting are shared by every button instance and
    /// restored on the next toggle.
    /// </summary>
    static float LastMasterVolume;
    static float LastMusicVolume;
    public GameObject MCAM;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.On_Click3D_GUICAMERA(collider, UCAM))
        {
            if (Type == 1)
            {
                // CheckInGameMusic true means sound is muted. Unmuting restores the volumes saved
                // at mute time and shows sprite 0; muting shows sprite 1.
                if (AppCount.CheckInGameMusic)
                {
                    SoundCont.MasterVolume = LastMasterVolume;
                    SoundCont.MusicVolume = LastMusicVolume;
                    gameObject.GetComponent<UI2DSprite>().sprite2D = RequireSprite[0];
                    AppCount.CheckInGameMusic = false;
                }
                else
                {
                    print("Stop Music Here");
                    LastMasterVolume = SoundCont.MasterVolume;
                    LastMusicVolume = SoundCont.MusicVolume;
                    SoundCont.MasterVolume = 0;
                    SoundCont.MusicVolume = 0;
                    gameObject.GetComponent<UI2DSprite>().sprite2D = RequireSprite[1];
                    AppCount.CheckInGameMusic = true;
                }
            }

            if (Type == 2)
            {
                Box.SetActive(true);
                Box.animation.Play("GameplaySoundSetting");
                // Disabling ZoomInOut on MCAM and blocking the 3D colliders keeps the scene from
                // reacting while the box is open.
                MCAM.GetComponent<ZoomInOut>().enabled = false;
                AppCount.PauseGame = true;
                InitallizeGame.BlockColliders(false);
            }
        }
    }
}
