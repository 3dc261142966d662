/*
 * A skip button whose result depends on the loaded level. On level 2 it either shows Box and
 * removes its parent (type 1) or loads the next level. On level 3 it shows Box and removes its
 * grandparent. On any other level it shows Box, calls InitallizeGame.BlockColliders(true),
 * unpauses and removes its parent.
 */
using UnityEngine;

public class SkipAll : MonoBehaviour {
	public Camera UCAM;
	public GameObject Box ;
	public int type;

	// Use this for initialization
	void Start () {
		//Music Settings
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UCAM)) {
			//Music Play
			audio.Play();

			if(Application.loadedLevel == 2) {
				if(type == 1) {
					Box.SetActive(true);
					UserStats.SetOffColliders(true);
					Destroy(gameObject.transform.parent.gameObject);
				} else {
					Application.LoadLevel(Application.loadedLevel +1);
				}


			} else if(Application.loadedLevel == 3) {
				Box.SetActive(true);
				Destroy(gameObject.transform.parent.gameObject.transform.parent.gameObject);
			}else {
				Box.SetActive(true);
				InitallizeGame.BlockColliders(true);
				AppCount.PauseGame = false;
				Destroy(gameObject.transform.parent.gameObject);
			}

		}
	}
}
