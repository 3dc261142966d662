/*
 * Drives one menu button whose action is picked by MenuBTNType. Each frame it checks for a click
 * seen by UiCam, plays the click sound and runs that type's action: loading a scene, opening or
 * closing BoxObject with an animation, opening a store page or quitting. Several types disable the
 * colliders on objects tagged mainmenumainbtn while a box is open, and types 13 and 53 turn them
 * back on. Scene loads and box closing wait for the click clip to finish.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Set by a type 2 click. The next Update shows one interstitial and clears the flag, whether
	/// or not an ad was shown.
	/// </summary>
	private bool loadadd;
	public int MenuBTNType;
	public GameObject BoxObject;
	public Camera UiCam;
	// Use this for initialization
	void Start () {
		audio.clip = SoundCont.MainMenuClickGlobal;
		audio.volume=SoundCont.MusicVolume;

	}
	// Update is called once per frame
	void Update () {
		// The ad check runs before the click check, so the ad appears on the frame after the click
		// that set loadadd.
		if (MenuBTNType == 2) {
			if(loadadd)
			{
				// A cached Chartboost interstitial for MainMenu is preferred. Otherwise the AdMob
				// script on the object named AddMob is asked to show one.
				if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
					loadadd = false;
				}
				else
				{
					GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

					
					GoogleMobileAdsDemoScript.showaddinter = true;
					loadadd = false;
				}
			}
		}
		// The volume is re-read every frame, so a change to SoundCont.MusicVolume takes effect
		// while the menu is open.
		audio.volume = SoundCont.MusicVolume;
		if (Utility.On_Click3D_GUICAMERA (gameObject.collider,UiCam)) {
			audio.Play ();
			if(MenuBTNType==1)
			{
				
				GameObject SoundObj=GameObject.Find("SoundBox");
				GameObject MusicBoxObj=GameObject.Find("SFX_All");
				GameObject LanguageController=GameObject.Find("LanguageController");
				// Keeps the sound, music and language objects alive across the coming scene load.
				DontDestroyOnLoad(SoundObj);
				DontDestroyOnLoad(MusicBoxObj);
				DontDestroyOnLoad(LanguageController);
				AppCount.chartBoostMainMenu = true;
				// A missing PFT key reads as 0, which means first play. For example, from scene 1
				// the first run loads scene 2 and later runs load scene 3.
				int afterFirstTime=PlayerPrefs.GetInt("PFT");
				if (afterFirstTime>0){
					
					
					StartCoroutine(playgame(	Application.loadedLevel+2));
				}
				else{
					PlayerPrefs.SetInt("PFT",1);
					AppCount.FirstTimePlaying=true;
					StartCoroutine(playgame(	Application.loadedLevel+1));
				}
			}
			if(MenuBTNType==2)
			{	
				BoxObject.SetActive(true);
				BoxObject.gameObject.animation.Play("MainMenuQuitAnimation");
				audio.Play();			
				loadadd = true;
				BoxObject.SetActive(true);
				
				// Disabling the main buttons' colliders stops clicks on them while the box is
				// open.
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=false;
				}
			}
			if(MenuBTNType==3)
			{
				string url = "market://details?id=com.examplestudio.opera";
				Application.OpenURL (url);
				
			}
			if (MenuBTNType==4)
			{
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");				
			}
			if(MenuBTNType==5)
			{
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=false;
				}
				BoxObject.SetActive(true);
				BoxObject.animation.Play("MainmenuOptionAnimation");
			}
			if(MenuBTNType==6)
			{
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=false;
				}
				BoxObject.SetActive(true);
			}
			if(MenuBTNType==7)
			{
				BoxObject.SetActive(true);
			}
			if(MenuBTNType==8)
			{
				
				BoxObject.SetActive(true);
			}
			if(MenuBTNType==9)
			{
				
				BoxObject.SetActive(true);
			}
			if(MenuBTNType==10)
			{
				
				BoxObject.SetActive(true);
			}
			if(MenuBTNType==11)
			{
				
				
				BoxObject.SetActive(true);
			}
			// Types 58 and 59 pause or resume the game, block or unblock colliders through
			// InitallizeGame, and flip the special item box forward or in reverse.
			if(MenuBTNType==58)
			{
				AppCount.PauseGame=true;
				InitallizeGame.BlockColliders(false);
				BoxObject.SetActive(true);
				BoxObject.animation.Play("SpecialItemFlipBox");
			}
			if(MenuBTNType==59)
			{
				
				AppCount.PauseGame=false;
				InitallizeGame.BlockColliders(true);
				BoxObject.animation.Play("SpecialItemFlipBoxRevers");
				
			}
			if(MenuBTNType==12)
			{
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=false;
				}
				// With fewer than 7 maps the box is shown. From 7 up, scene 5 loads at once.
				int mapcounter=PlayerPrefs.GetInt("mapCount");
				if(mapcounter<7)
				{
					
					BoxObject.SetActive(true);
					
				}
				else
					Application.LoadLevel(5);
			}
			if(MenuBTNType==13)
			{
				
				// In scene 4 this also restores camera zoom and colliders and unpauses the game.
				if(Application.loadedLevel==4){
					Camera.main.gameObject.GetComponent<ZoomInOut>().enabled=true;
					InitallizeGame.BlockColliders(true);
					BoxObject.animation.Play("GameplaySoundSettingRevers");
					AppCount.PauseGame = false;
				}
				
				// In scene 1 the reverse animation plays and the box stays active. In other scenes
				// the box is hidden after the click sound ends.
				if(Application.loadedLevel==1)
				{
					BoxObject.animation.Play("MainmenuOptionAnimationRevers");
				}
				else
					StartCoroutine(closebox(BoxObject));
				
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=true;
				}
				
			}
			if(MenuBTNType==53)
			{
				BoxObject.animation.Play("MainMenuQuitAnimationRevers");
				GameObject[] MainMenuBTN=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for(int i=0;i<MainMenuBTN.Length;i++)
				{
					MainMenuBTN[i].gameObject.collider.enabled=true;
				}
			}
			
			if(MenuBTNType==14)
			{
				Application.Quit();
			}
			if(MenuBTNType==15)
			{
				// Destroys the objects that type 1 kept alive, then returns to scene 1.
				Destroy(GameObject.Find("SoundBox"));
				Destroy(GameObject.Find("SFX_All"));
				StartCoroutine(playgame(1));
			}
			if(MenuBTNType==16)
			{
				
				string url = "market://details?id=com.examplestudio.mysteryisland";
				Application.OpenURL (url);
				
			}
		}
		
	}
	/// <summary>
	/// Waits for the clip's length so the click sound finishes before the box hides.
	/// </summary>
	IEnumerator closebox(GameObject box)
	{
		
		yield return new WaitForSeconds(audio.clip.length);
		box.SetActive(false);
		
	}
	/// <summary>
	/// The same wait delays the scene load until the click sound ends.
	/// </summary>
	IEnumerator playgame(int level)
	{
		yield return new WaitForSeconds(audio.clip.length);
		Application.LoadLevel(level);
		
	}
}
