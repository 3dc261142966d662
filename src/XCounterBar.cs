/*
 * A combo bar whose XBar segments light up to the PlayerPrefs "XCounter" count when UpdateBar is
 * raised, and all turn off when DemoteBar is raised.
 */
using UnityEngine;

public class XCounterBar : MonoBehaviour {
	public static bool UpdateBar;
	public static bool DemoteBar;
	public GameObject[] XBar;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(UpdateBar) {
			UpBar(PlayerPrefs.GetInt("XCounter")-1);
		}
		if(DemoteBar) {
			DemoteBarFull();
		}
	}

	void UpBar(int Count) {
		// XCounter 3 lights XBar[0] to XBar[2]. Above 7 nothing changes and UpdateBar stays
		// raised.
		if(Count <=6) {
			for(int i=0;i<=Count;i++) {
				XBar[i].SetActive(true);
			}
			UpdateBar =false;
		}
	}

	void DemoteBarFull() {
		for(int i=0;i<XBar.Length;i++) {
			XBar[i].SetActive(false);
		}
		DemoteBar =false;
	}
}
