/*
 * Ties three UISlider controls to SoundCont's volume fields and PlayerPrefs. When AppCount.GLC is
 * above zero, Start loads the saved levels into the sliders; afterwards Update copies the slider
 * values into SoundCont and saves them every frame. The voice slider is only read or saved in
 * scene index 1.
 */
using UnityEngine;

public class SoundVolCont : MonoBehaviour
{
    public GameObject MasterVol;
    public GameObject MusicVol;
    public GameObject VoiceVol;
    public GameObject RunInBackground;
    // Use this for initialization
    void Start()
    {
        if (AppCount.GLC > 0)
        {
            // PlayerPrefs.GetFloat yields 0 for a key never saved, so a slider starts at zero in
            // that case.
            float SetVol = PlayerPrefs.GetFloat("MasterVol");
            MasterVol.GetComponent<UISlider>().value = SetVol;
            SoundCont.MasterVolume = SetVol;

            SetVol = PlayerPrefs.GetFloat("MusicVol");
            MusicVol.GetComponent<UISlider>().value = SetVol;
            SoundCont.MusicVolume = SetVol;

            if (Application.loadedLevel == 1)
            {
                SetVol = PlayerPrefs.GetFloat("VoiceVol");
                VoiceVol.GetComponent<UISlider>().value = SetVol;
                SoundCont.VoiceVolume = SetVol;

            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        SoundCont.MasterVolume = MasterVol.GetComponent<UISlider>().value;
        SoundCont.MusicVolume = MusicVol.GetComponent<UISlider>().value;
        if (Application.loadedLevel == 1)
        {
            SoundCont.VoiceVolume = VoiceVol.GetComponent<UISlider>().value;
        }

        PlayerPrefs.SetFloat("MasterVol", MasterVol.GetComponent<UISlider>().value);
        PlayerPrefs.SetFloat("MusicVol", MusicVol.GetComponent<UISlider>().value);
        if (Application.loadedLevel == 1)
        {
            PlayerPrefs.SetFloat("VoiceVol", VoiceVol.GetComponent<UISlider>().value);
        }
    }
}
