/*
 * Holds game-wide values in static fields so any script can read or set them without a reference
 * to this component. Start copies the inspector-set package name and per-level arrays into their
 * static counterparts, and counts launches in PlayerPrefs. The arrays are copied element by
 * element, so later changes to the static arrays leave the inspector arrays untouched.
 */
using UnityEngine;

public class AppCount : MonoBehaviour {
	
	public static int hintAvail = 5;
	public static UnityEngine.Camera GUICAMERA;
	
	public static int TotalObjectToFind = 4;
	public static float TotalObjectToFindTime = 30;
	
	public static string GamePackageNameGlobal;
	public string GamePackageName;
	public static string GameCompanyGlobal;
	public string GameCompany;
	public static int CurrentItemID;
	
	public static bool ShowAddBig = false;
	
	public static bool CanTouchAgain = false;
	
	public static bool English = false, Spanish = false;
	public static int GLC;
	public static int LevelSelectedLoaded;
	public static int TotalobjectCount;
	public static int TotalScore = 0;
	public static int TopScrore = 0;
	public static float LevelTime;
	public static float BestTime;
	public static string LevelTimeRuning;
	
	public static int Level = 0;
	public static string LevelName;
	
	public static bool PauseGame = false;
	public static bool GameOver = false;
	public static bool GamePass = false;
	public static int	X_Bonus;
	public static bool LoadObjectToList = false;
	public static int TotalItemLeft = 0;
	public static bool FinishTypeing=false;
	public static bool showBestTime;
	public static bool showBestScore;
	public static bool showMapCollected;
	public static bool showSceenName;
	
	/// <summary>
	/// Static copies of the per-level inspector arrays; like any static array field, they are null
	/// until Start runs.
	/// </summary>
	public static int[] TotalObjectToFindPerLevelGlobal;
	public int[] TotalObjectToFindPerLevel;
	
	public static int[] TotalTimePerLevelGlobal;
	public int[] TotalTimePerLevel;
	
	public static int GALevelContLog;
	
	public static bool StartGameGlobal = false;
	public static bool FirstTimePlaying=false;
	
	public static bool PlaySceneEndDialog;
	
	public static int LanguageSelected = 0;
	public static bool LanguageChanged = false;
	
	public static bool LanguageChangedComplete = false;
	
	public static int mapfoundedid;
	
	public static bool enablemapselection;

	public static bool isDialogue = false;
	
	
	public static bool chartBoostMainMenu = false;
	
	public static bool CheckInGameMusic = false;
	
	public static int ItemLimitCount = 0;
	// Use this for initialization
	
	void Start () {
		
		// Only the package name is copied here; GameCompanyGlobal is not assigned in this method.
		GamePackageNameGlobal = GamePackageName;
		
		// GetInt returns 0 for a key that was never saved, so the first launch stores 1. GLC keeps
		// the count from before this launch: a stored 4 leaves GLC at 4 and saves 5.
		GLC = PlayerPrefs.GetInt("GLC");
		int GlobalLaunchCount = GLC + 1;
		PlayerPrefs.SetInt("GLC", GlobalLaunchCount);
		
		// The static array is given the inspector array's length, so an empty inspector array
		// yields an empty static array.
		TotalObjectToFindPerLevelGlobal = new int[TotalObjectToFindPerLevel.Length];
		for (int i=0; i < TotalObjectToFindPerLevel.Length; i++)
        {
		    TotalObjectToFindPerLevelGlobal[i] = TotalObjectToFindPerLevel[i];
        }
		
		TotalTimePerLevelGlobal = new int[TotalTimePerLevel.Length];
		for (int i=0; i < TotalTimePerLevel.Length; i++)
        {
		    TotalTimePerLevelGlobal[i] = TotalTimePerLevel[i];
        }
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
