/*
 * On a click through UiCam, plays the click sound and resets tap and hint state. It stores the
 * chosen level number (parsed from the PlayType label), the level name and a time limit of 60
 * seconds per Dif in AppCount, then loads the next scene in build order.
 */
using System;
using UnityEngine;
using System.Collections;

public class LoadGame : MonoBehaviour {
	public GameObject PlayType;
	public GameObject LevelName;
	public Camera UiCam;
	public int Dif;
	public int HinttoSet;

	void Start () {
		audio.volume=SoundCont.MusicVolume;
		audio.clip=SoundCont.ClickSoundGlobal;
	}
	
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UiCam))
			{
			audio.Play();
			DoubleTapZoomIn.TapState=false;
			PlayerPrefs.SetInt("XCounter",0);
			PlayerPrefs.SetInt("HinttoSet",HinttoSet);
			
			// Read back right after the write, so hintAvail equals this component's HinttoSet.
			AppCount.hintAvail=PlayerPrefs.GetInt("HinttoSet");
			
			//Taking Type of the game
			string LevelNumberText=PlayType.GetComponent<UILabel>().text;
			//converting string to int
			int LevelNumber=int.Parse(LevelNumberText);
			
			//Set a timer for selected Leve
			AppCount.TotalObjectToFindTime=60*(Dif);
			
			AppCount.LevelSelectedLoaded=LevelNumber;
			AppCount.LevelName=LevelName.GetComponent<UILabel>().text;
			
			Application.LoadLevel(Application.loadedLevel+1);
			
			}
		
	
	
	}
	
	
	public int Dificulty(int TotalObjects,int dificulty,int div)
	{
		// Integer arithmetic, multiplying first: 10*3/4 gives 7; div of 0 throws
		// DivideByZeroException.
		return TotalObjects*dificulty/div;
	}
	IEnumerator playgame(int level)
	{
		
		// Waits for the click clip's length before loading the given scene.
		yield return new WaitForSeconds(audio.clip.length);
		Application.LoadLevel(level);
	}
}
