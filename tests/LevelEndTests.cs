/*
 * Checks what the result and pause panel buttons do at a level's end. Each test builds the level
 * through Gameplay.Start with a callback that adds the sound objects, a disabled pause collider
 * and one ButtonController per button type. It then taps a button through the UI camera, runs
 * frames, and asserts on the loaded level, saved PlayerPrefs and AppCount statics.
 */
using UnityEngine;
using Xunit;

// The buttons of the result and pause panels.
public class LevelEndTests
{
	public LevelEndTests() { Scene.Reset(); }

	/// <summary>
	/// Set inside the Level callback, so it is null until Level has run; tests use it to hide or
	/// inspect the pause panel.
	/// </summary>
	GameObject pausePanel;

	// The result panel's buttons by type, and a pause panel with its resume button.
	Gameplay Level()
	{
		return Gameplay.Start(s =>
		{
			Scene.Make("SoundBox");
			Scene.Make("SFX_All");
			// Starts disabled and tagged 3Dcollision, so the resume test can see the tap turn it
			// back on.
			Scene.Add<Collider>("PauseButton", x: 4f, y: -4f, tag: "3Dcollision").enabled = false;
			int x = -4;
			// x starts at -4 and rises by one per type, so with the 1.5 scale the five result
			// buttons sit at x = -6, -4.5, -3, -1.5 and 0.
			foreach (int type in new[] { 1, 2, 3, 5, 7 }) Button(type, s.Result, x++, s.Ui);
			pausePanel = Scene.Make("PausePanel");
			Button(4, pausePanel, 0, s.Ui);
		});
	}

	static void Button(int type, GameObject panel, int x, Camera ui)
	{
		// Each button is named "Type" plus its number, so tests can find it with GameObject.Find;
		// every button sits at y = 2.
		ButtonController b = Scene.Button<ButtonController>("Type" + type, panel, x * 1.5f, 2f);
		b.TypeObject = type;
		b.UiCam = ui;
	}

	[Fact]
	public void RetryReloadsTheLevelWithItsStateResetAndAsksForAnInterstitial()
	{
		// Saved before the level starts; after the retry, hintAvail is expected to equal this 3.
		PlayerPrefs.SetInt("HinttoSet", 3);
		Gameplay g = Level();
		g.FindListed();
		pausePanel.SetActive(false);
		g.Result.SetActive(true);
		// The level starts with a score of 20, so the 0 asserted after the tap shows that the
		// retry cleared it.
		Assert.Equal(20, AppCount.TotalScore);

		Scene.Tap(GameObject.Find("Type1"), g.Ui);
		// Two more frames let the reload of level 4 happen before the asserts.
		Scene.Frames(2);

		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0, AppCount.TotalScore);
		Assert.Equal(0, PlayerPrefs.GetInt("XCounter"));
		Assert.Equal(3, AppCount.hintAvail);
		Assert.Equal("0", g.Score.text);
		Assert.Equal(7, GameObject.Find("ActoveObjects").transform.childCount);
		Assert.Equal(1, Scene.Count("GAActivity generateGAScreenView Gamplay_Old House_Retry"));
		Assert.Equal(1, Scene.Count("AdMob: no interstitial is loaded"));
	}

	[Fact]
	public void ResumeUnpausesTurnsTheCollidersOnAndAsksForOneInterstitialOnly()
	{
		Gameplay g = Level();
		// Twenty frames at 1/60 s, about 0.33 s, last longer than this 0.2 s click clip.
		SoundCont.ClickSoundGlobal.length = 0.2f;
		AppCount.PauseGame = true;

		Scene.Tap(GameObject.Find("Type4"), g.Ui);
		Scene.Frames(20);

		Assert.False(AppCount.PauseGame || pausePanel.activeSelf);
		Assert.True(GameObject.Find("PauseButton").collider.enabled);
		Assert.Equal(1, Scene.Count("AdMob: no interstitial is loaded"));
	}

	[Fact]
	public void NextAndMainMenuSaveTheProgressOfAPassedLevel()
	{
		Gameplay g = Level();
		g.Result.SetActive(true);
		Scene.Tap(GameObject.Find("Type2"), g.Ui);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("Lastplayedlevel"));
		Assert.Equal("Old House", PlayerPrefs.GetString("Lastplayedlevelname"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level_3_Unclocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_4_Unclocked"));

		// Each button needs fresh statics and a new scene, so the level is rebuilt after every
		// Scene.Reset.
		Scene.Reset();
		g = Level();
		g.Result.SetActive(true);
		Scene.Tap(GameObject.Find("Type3"), g.Ui);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("SoundBox"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_3_Unclocked"));

		Scene.Reset();
		g = Level();
		g.Result.SetActive(true);
		// GamePass is set before Type5 is tapped; the test then expects level 3 saved as 2 and the
		// flag cleared.
		AppCount.GamePass = true;
		Scene.Tap(GameObject.Find("Type5"), g.Ui);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("Level_3_Unclocked"));
		Assert.False(AppCount.GamePass);

		Scene.Reset();
		g = Level();
		g.Result.SetActive(true);
		Scene.Tap(GameObject.Find("Type7"), g.Ui);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Level_4_Unclocked"));
	}
}
