/*
 * Checks the splash screens, the main menu buttons, the next episode screen and the scripts that
 * run at start. Menu serves as the build callback for level 1: it adds the sound, language and ad
 * objects, the UI camera and menu button 1, so later taps on B1 can reload the menu or move on.
 * Button names each MainMenu "B" plus its type and links it to the box it opens, and Box makes an
 * inactive panel with an Animation. Tests read results from Application.loadedLevel, PlayerPrefs,
 * statics and lines counted in the log.
 */
using UnityEngine;
using Xunit;

// The splash, the main menu, the next episode screen and the ads at start.
public class MenuTests
{
	/// <summary>
	/// Must be set, by Menu or by the test, before Button is called, because Button copies it into
	/// each button's UiCam.
	/// </summary>
	Camera ui;

	public MenuTests() { Scene.Reset(); }

	void Menu()
	{
		SoundCont sound = Scene.Add<SoundCont>("SoundBox");
		// The ten frames run after taps, 10 × 1/60 s or about 0.17 s, outlast this 0.1 s click
		// clip.
		sound.MainMenuClick = new AudioClip { length = 0.1f };
		Scene.Make("SFX_All");
		Scene.Make("LanguageController");
		Scene.Add<GoogleMobileAdsDemoScript>("AddMob");
		ui = Scene.Camera("UiCam");
		Button(1, -4f);
	}

	/// <summary>
	/// The tag defaults to mainmenumainbtn; buttons inside a box pass Untagged, and the asserts
	/// show that tagged buttons lose their colliders while a box is open.
	/// </summary>
	MainMenu Button(int type, float x, GameObject box = null, GameObject parent = null, string tag = "mainmenumainbtn")
	{
		MainMenu b = Scene.Button<MainMenu>("B" + type, parent, x, tag: tag);
		b.MenuBTNType = type;
		b.BoxObject = box;
		b.UiCam = ui;
		return b;
	}

	static GameObject Box(string name)
	{
		GameObject box = Scene.Make(name, active: false);
		box.AddComponent<Animation>();
		return box;
	}

	[Fact]
	public void SplashShowsFateThenHGAndLoadsTheMenu()
	{
		GameObject fate = Scene.Make("Fate", active: false), hg = Scene.Make("HG", active: false);
		Splash splash = Scene.Add<Splash>("Splash");
		splash.Fate = fate;
		splash.HG = hg;
		// Nineteen frames of 0.1 s make 1.9 s with Fate still shown; at 2.1 s HG replaces it; at
		// 3.9 s level 0 is still loaded; at 4.2 s level 1 is loaded.
		Scene.Frames(19, 0.1f);
		Assert.True(fate.activeSelf && !hg.activeSelf);
		Scene.Frames(2, 0.1f);
		Assert.True(!fate.activeSelf && hg.activeSelf);
		Scene.Frames(18, 0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Scene.Frames(3, 0.1f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("Splash"));

		// The Intro animation lasts 1 s: after 9 frames (0.9 s) level 1 is still loaded, and after
		// 11 frames (1.1 s) level 2 is.
		EngineHost.AnimationLengths["Intro"] = 1f;
		Scene.Add<SplahWithAnimation>("Logo").gameObject.AddComponent<Animation>().Play("Intro");
		Scene.Frames(9, 0.1f);
		Assert.Equal(1, Application.loadedLevel);
		Scene.Frames(2, 0.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PlayKeepsSoundAndLanguageAndLoadsTheIntroFirstThenTheMap()
	{
		EngineHost.Levels[1] = Menu;
		EngineHost.Load(1);
		Scene.Frames();
		Scene.Tap(GameObject.Find("B1"), ui);
		Scene.Frames(10);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("PFT"));
		// These objects survive the load, while B1, which the menu built, is gone.
		Assert.NotNull(GameObject.Find("SoundBox"));
		Assert.NotNull(GameObject.Find("SFX_All"));
		Assert.NotNull(GameObject.Find("LanguageController"));
		Assert.Null(GameObject.Find("B1"));

		// PFT is now 1, so the same tap is expected to load level 3 instead of 2.
		EngineHost.Load(1);
		Scene.Frames();
		Scene.Tap(GameObject.Find("B1"), ui);
		Scene.Frames(10);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void QuitOpensItsBoxTurnsTheMenuOffAsksOneInterstitialAndItsButtonsCloseOrQuit()
	{
		EngineHost.Levels[1] = Menu;
		EngineHost.Load(1);
		GameObject box = Box("QuitBox");
		Button(2, -2f, box);
		// Buttons 53 and 14 are children of the box and untagged, so they stay usable while it is
		// open.
		Button(53, 0f, box, box, "Untagged");
		Button(14, 2f, box, box, "Untagged");
		Scene.Frames();

		Scene.Tap(GameObject.Find("B2"), ui);
		Scene.Frames(3);
		Assert.True(box.activeSelf);
		Assert.False(GameObject.Find("B1").collider.enabled);
		Assert.False(GameObject.Find("B2").collider.enabled);
		Assert.Equal(1, Scene.Count("AdMob: no interstitial is loaded"));
		Assert.True(GoogleMobileAdsDemoScript.showaddinter);

		// B1's collider is off here, and level 1 is still the loaded level afterwards.
		Scene.Tap(GameObject.Find("B1"), ui);
		Scene.Frames(10);
		Assert.Equal(1, Application.loadedLevel);

		Scene.Tap(GameObject.Find("B53"), ui);
		Assert.True(GameObject.Find("B1").collider.enabled && GameObject.Find("B2").collider.enabled);
		Scene.Tap(GameObject.Find("B14"), ui);
		// B14 is expected to write Quit to the log once.
		Assert.Equal(1, Scene.Count("Quit"));
	}

	[Fact]
	public void OptionsOpensAndClosesAndNextEpisodeNeedsSevenClues()
	{
		EngineHost.Levels[1] = Menu;
		EngineHost.Load(1);
		GameObject options = Box("Options"), episode = Box("Episode");
		Button(5, -2f, options);
		Button(13, 0f, options, options, "Untagged");
		Button(12, 2f, episode);
		Scene.Frames();

		Scene.Tap(GameObject.Find("B5"), ui);
		Assert.True(options.activeSelf);
		Assert.False(GameObject.Find("B1").collider.enabled);
		Scene.Tap(GameObject.Find("B13"), ui);
		Assert.True(GameObject.Find("B1").collider.enabled);

		Scene.Tap(GameObject.Find("B12"), ui);
		Assert.True(episode.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		episode.SetActive(false);
		// The box is closed and the collider turned back on by hand so that B12 can be tapped a
		// second time.
		GameObject.Find("B12").collider.enabled = true;
		// With mapCount saved as 7, the tap is expected to load level 5 instead of opening the
		// box, as it did with no count saved.
		PlayerPrefs.SetInt("mapCount", 7);
		Scene.Tap(GameObject.Find("B12"), ui);
		Assert.False(episode.activeSelf);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void StoreLinksOpenAndBackGoesToTheMenuWithoutTheSoundObjects()
	{
		EngineHost.Levels[1] = Menu;
		EngineHost.Load(1);
		Button(3, -2f);
		Button(4, 0f);
		Button(16, 2f);
		Scene.Frames();
		foreach (string b in new[] { "B3", "B4", "B16" }) Scene.Tap(GameObject.Find(b), ui);
		// Each of the three buttons is expected to log one OpenURL line, each with a different
		// address.
		Assert.Equal(3, Scene.Count("OpenURL "));
		Assert.Equal(1, Scene.Count("id=com.examplestudio.opera"));
		Assert.Equal(1, Scene.Count("developer?id=Example+Studio"));
		Assert.Equal(1, Scene.Count("id=com.examplestudio.mysteryisland"));

		// An empty callback, so reloading level 1 builds nothing and the test can see that
		// SoundBox and SFX_All were destroyed.
		EngineHost.Levels[1] = () => { };
		Button(15, 4f);
		Scene.Tap(GameObject.Find("B15"), ui);
		Scene.Frames(10);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("SoundBox"));
		Assert.Null(GameObject.Find("SFX_All"));
	}

	[Fact]
	public void TheSpecialItemBoxPausesPlayAndResumesIt()
	{
		ui = Scene.Camera("UiCam");
		// Tagged 3Dcollision; B58 is expected to turn it off along with the pause, and B59 to turn
		// it back on.
		Collider item = Scene.Add<Collider>("Item", tag: "3Dcollision");
		GameObject box = Box("Special");
		Button(58, -2f, box, tag: "Untagged");
		Button(59, 2f, box, tag: "Untagged");
		Scene.Frames();
		Scene.Tap(GameObject.Find("B58"), ui);
		Assert.True(AppCount.PauseGame && box.activeSelf && !item.enabled);
		Scene.Tap(GameObject.Find("B59"), ui);
		Assert.True(!AppCount.PauseGame && item.enabled);
	}

	[Fact]
	public void NextEpisodeSendsItsViewOpensItsBoxOrGoesBackToTheMenu()
	{
		ui = Scene.Camera("UiCam");
		GameObject box = Scene.Make("Box", active: false);
		Scene.Button<Collider>("Menu", x: 4f, tag: "mainmenumainbtn");
		LoadNextEpisode open = Scene.Button<LoadNextEpisode>("Open", x: -2f, tag: "mainmenumainbtn");
		open.Objecttype = 1;
		open.BoxObject = box;
		open.UiCam = ui;
		LoadNextEpisode back = Scene.Button<LoadNextEpisode>("Back", x: 2f);
		back.Objecttype = 2;
		back.UiCam = ui;
		Scene.Frames();
		// Both LoadNextEpisode scripts send the screen view when they start, so the line appears
		// twice.
		Assert.Equal(2, Scene.Count("GAActivity generateGAScreenView NextEpisode"));

		Scene.Tap(open.gameObject, ui);
		Assert.True(box.activeSelf);
		Assert.False(GameObject.Find("Menu").collider.enabled);
		Assert.False(open.collider.enabled);
		Scene.Tap(back.gameObject, ui);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void StartScriptsClearSavedDataAskForOneInterstitialAndStartPresage()
	{
		// GLC saved as 3 is expected back at 0 once the start script with GameReset has run.
		PlayerPrefs.SetInt("GLC", 3);
		Scene.Add<GoogleMobileAdsDemoScript>("AddMob");
		TouchDetection start = Scene.Add<TouchDetection>("Start");
		start.GameReset = true;
		start.level = 2;
		Scene.Add<TouchDetection>("Menu").level = 1;
		Scene.Add<OguryAPICall>("Ogury");
		Scene.Add<Add>("Add");
		// Three frames let the start scripts and their ad calls run.
		Scene.Frames(3);

		Assert.Equal(0, PlayerPrefs.GetInt("GLC"));
		Assert.Equal(1, Scene.Count("AdMob: no interstitial is loaded"));
		Assert.True(AppCount.chartBoostMainMenu);
		Assert.Equal(1, Scene.Count("Presage Initialize"));
		Assert.Equal(1, Scene.Count("Presage AdToServe interstitial"));
		Assert.Equal(1, Scene.Count("onAdNotFound"));
	}
}
