/*
 * Copies the clips assigned in the inspector into static fields in Start so other scripts can
 * reach them without a reference, and holds the volume levels shared across scenes. The clip
 * statics stay null until a SoundCont has run Start.
 */
using UnityEngine;

public class SoundCont : MonoBehaviour
{
    public AudioClip MainMenuSFX;
    public AudioClip ClickSound;
    public AudioClip[] VoiceHovers;
    public AudioClip MapOpen;
    public AudioClip MapClose;
    public AudioClip LevelClear;
    public AudioClip CorrectItemFind;
    public AudioClip MainMenuClick;
    public AudioClip NegativeClick;

    public static AudioClip MapOpenGlobal;
    public static AudioClip MapCloseGlobal;
    public static AudioClip LevelClearGlobal;
    public static AudioClip CorrectItemFindGlobal;
    public static AudioClip MainMenuClickGlobal;
    public static AudioClip NegativeClickGlobal;
    public static AudioClip MainMenuSFXGlobal;


    public static AudioClip ClickSoundGlobal;

    //All volume changes
    public static float MasterVolume;
    /// <summary>
    /// The volume fields are written from SoundVolCont's sliders and read by other scripts' audio
    /// sources, e.g. ButtonController's click.
    /// </summary>
    public static float MusicVolume;
    public static float VoiceVolume;
    public static bool RunInBackground;

    // Use this for initialization
    void Start()
    {
        MainMenuSFXGlobal = MainMenuSFX;
        ClickSoundGlobal = ClickSound;
        
        MapOpenGlobal = MapOpen;
        MapCloseGlobal = MapClose;
        LevelClearGlobal = LevelClear;
        CorrectItemFindGlobal = CorrectItemFind;
        MainMenuClickGlobal = MainMenuClick;
        NegativeClickGlobal = NegativeClick;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
