/*
 * Runs a 3D button seen through UiCam. On click it plays the shared click sound. Type 1 opens
 * BoxObject and disables colliders on every object tagged mainmenumainbtn. Type 2 loads scene 1.
 * Other types only play the sound.
 */
using UnityEngine;

public class LoadNextEpisode : MonoBehaviour {


	// Use this for initialization
	public Camera UiCam;
	public int Objecttype;
	public GameObject BoxObject;
	void Start () {
		GoogleAnalytics.GAActivity.Call("generateGAScreenView", "NextEpisode");
		// The volume and clip are read from SoundCont once, at start.
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.On_Click3D_GUICAMERA (collider,UiCam)) {
			audio.Play();
			if(Objecttype==1)
			{
				BoxObject.SetActive(true);
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=false;
				}
		
			}
			else if(Objecttype==2)
			{
				Application.LoadLevel(1);
			}
		}
	}
}
