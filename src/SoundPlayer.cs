using UnityEngine;

public class SoundPlayer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        audio.clip = SoundCont.MainMenuSFXGlobal;
        audio.Play();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so slider changes are heard immediately.
        audio.volume = SoundCont.MasterVolume;
    }
}
