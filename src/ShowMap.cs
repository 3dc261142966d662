/*
 * Toggles the map panel on each click, using the parity of Counter to tell opening from closing.
 * Opening pauses the game and disables the colliders of the other "botbutton" objects, and closing
 * reverses both.
 */
using UnityEngine;

public class ShowMap : MonoBehaviour {
	public Camera UiCam;
	int Counter;
	public GameObject Map;
	public GameObject MapLoaded;

	// Use this for initialization
	void Start () {
		Counter = 1;
		//Music Settings
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UiCam)) {
			audio.Play();
			// Every child of MapLoaded gets its recheckmap flag set on every click, whether the
			// map opens or closes. Each child must carry a CheckMap component.
			loadmapvalues(MapLoaded);
			// Counter starts at 1, so the first click opens the map, the second closes it, and so
			// on.
			if(IsOdd(Counter)) {
				//Changes when Map will pop up
				AppCount.PauseGame = true;
				Map.SetActive(true);
				GameObject[] AllObjects = GameObject.FindGameObjectsWithTag("botbutton");
				for(int counter=0; counter < AllObjects.Length; counter++) {
					if(AllObjects[counter].gameObject.name != "Map") {
						// The object named "Hint" uses a 2D collider, while the other buttons use
						// a 3D one.
						if(AllObjects[counter].gameObject.name == "Hint") {
							AllObjects[counter].gameObject.collider2D.enabled = false;
						}else {
							AllObjects[counter].gameObject.collider.enabled = false;
						}
					}
				}
			}else {
				AppCount.PauseGame = false;
				Map.SetActive(false);
				GameObject[] AllObjects = GameObject.FindGameObjectsWithTag("botbutton");
				for(int counter=0; counter < AllObjects.Length; counter++) {
					if(AllObjects[counter].gameObject.name != "Map") {
						if(AllObjects[counter].gameObject.name == "Hint") {
							AllObjects[counter].gameObject.collider2D.enabled = true;
						}else {
							AllObjects[counter].gameObject.collider.enabled = true;
						}
					}
				}
			}
			Counter ++;
		}
	}
	public static bool IsOdd(int value) {
		// C# keeps the sign with %, so a negative odd value gives -1 and still counts as odd.
		return (value %2 != 0);
	}

	private void loadmapvalues(GameObject mappanel) {
		int totalpieces = mappanel.transform.childCount;
		for(int i=0;i<totalpieces;i++) {
			mappanel.transform.GetChild(i).gameObject.GetComponent<CheckMap>().recheckmap = true;
		}
	}
}
