/*
 * Checks the language choice, the menu sound setup and the in-level sound and settings buttons.
 * The language test builds its objects directly and reads the translated strings that
 * LanguageLoader saves in PlayerPrefs. The volume test registers a builder for level 1 and loads
 * it twice, so saved volumes must come back. The button test registers a builder for level 4.
 * Volume state is read from SoundCont's statics and from the AudioSource the scene makes.
 */
using UnityEngine;
using Xunit;

// The language and the sound.
public class LanguageSoundTests
{
	public LanguageSoundTests() { Scene.Reset(); }

	[Fact]
	public void ALanguageButtonWritesThatLanguageAndTakesTheMarker()
	{
		PlayerPrefs.SetInt("GLC", 1);
		Camera ui = Scene.Camera("UiCam");
		GameObject marker = Scene.Make("Marker", tag: "activelang");
		Scene.Add<LanguageLoader>("LanguageController").IndexSize = 57;
		Language english = Scene.Button<Language>("English", x: -2f, flat: true);
		Language spanish = Scene.Button<Language>("Spanish", x: 2f, flat: true);
		// Each button gets its language number in both fields: 1 for English and 2 for Spanish.
		english.SelectedLanuuage = english.langint = 1;
		spanish.SelectedLanuuage = spanish.langint = 2;
		english.UiCam = spanish.UiCam = ui;
		Scene.Frames(2);
		// After two frames the English strings are saved, and the marker sits on the English
		// button at x = -2.
		Assert.Equal("Score", PlayerPrefs.GetString("LANG35"));
		Assert.Equal(LanguageLoader.USA_Dialogs[0], PlayerPrefs.GetString("1DialogGet0"));
		Assert.Equal(-2f, marker.transform.position.x);

		Scene.Tap(spanish.gameObject, ui);

		Assert.Equal(2f, marker.transform.position.x);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLanuuage"));
		// Choosing Spanish rewrites the saved strings from the Spanish table.
		Assert.Equal(LanguageLoader.Spanish[35], PlayerPrefs.GetString("LANG35"));
		Assert.Equal(LanguageLoader.Spanish[50], PlayerPrefs.GetString("LANG50"));
		AppCount.TotalScore = 90;
		AppCount.LevelTimeRuning = "00:10";
		GameObject result = Scene.Make("Result", active: false);
		UILabel score = Scene.Label("Score", result);
		Scene.Add<GameFinalize>("Finalize").GameOver = result;
		AppCount.GameOver = AppCount.GamePass = true;
		Scene.Frames();
		// The result's score line takes its word from LANG35, so it reads in Spanish.
		Assert.Equal(LanguageLoader.Spanish[35] + " : 90", score.text);
	}

	[Fact]
	public void VolumesFollowTheSlidersAreSavedAndComeBackOnTheNextLaunch()
	{
		AudioClip music = new AudioClip(), click = new AudioClip();
		UISlider master = null;
		AudioSource player = null;
		// Each Load(1) runs this builder, so the reload below makes new sliders at their starting
		// values and points master at the new one.
		EngineHost.Levels[1] = () =>
		{
			Scene.Add<AppCount>("AppCount");
			SoundCont sound = Scene.Add<SoundCont>("SoundCont");
			sound.MainMenuSFX = music;
			sound.ClickSound = click;
			player = Scene.Add<AudioSource>("SoundBox");
			player.gameObject.AddComponent<SoundPlayer>();
			SoundVolCont volumes = Scene.Add<SoundVolCont>("Volumes");
			volumes.MasterVol = Slider("Master", 0.5f);
			volumes.MusicVol = Slider("Music", 0.25f);
			volumes.VoiceVol = Slider("Voice", 0.75f);
			master = volumes.MasterVol.GetComponent<UISlider>();
		};
		EngineHost.Load(1);
		Scene.Frames(2);
		Assert.Same(click, SoundCont.ClickSoundGlobal);
		Assert.Same(music, player.clip);
		// The player's volume matches the master slider's 0.5.
		Assert.Equal(0.5f, player.volume);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		master.value = 0.8f;
		Scene.Frames(2);
		Assert.Equal(0.8f, player.volume);
		// Moving the master slider changes the player volume and the saved MasterVol within two
		// frames.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("MasterVol"));

		EngineHost.Load(1);
		Scene.Frames(2);
		Assert.Equal(2, PlayerPrefs.GetInt("GLC"));
		// The new master slider was made at 0.5, so reading 0.8 here shows the saved value was
		// restored.
		Assert.Equal(0.8f, master.value);
		Assert.Equal(0.8f, player.volume);
	}

	static GameObject Slider(string name, float value)
	{
		UISlider slider = Scene.Add<UISlider>(name);
		slider.value = value;
		return slider.gameObject;
	}

	[Fact]
	public void GameplaySoundButtonsMuteAndUnmuteAndOpenTheSettingsPausingPlay()
	{
		Sprite on = new Sprite(), off = new Sprite();
		Collider blocked = null;
		GameObject box = null;
		ZoomInOut zoom = null;
		EngineHost.Levels[4] = () =>
		{
			Camera ui = Scene.Camera("UiCam");
			zoom = Scene.Camera("MainCamera").gameObject.AddComponent<ZoomInOut>();
			Scene.Add<SoundCont>("SoundCont").MainMenuClick = new AudioClip();
			blocked = Scene.Add<Collider>("Item", x: 6f, tag: "3Dcollision");
			box = Scene.Make("Settings", active: false);
			box.AddComponent<Animation>();
			GamePlayButtonCOnt mute = Scene.Button<GamePlayButtonCOnt>("Mute", x: -2f);
			mute.gameObject.AddComponent<UI2DSprite>();
			mute.Type = 1;
			mute.RequireSprite = new[] { on, off };
			GamePlayButtonCOnt settings = Scene.Button<GamePlayButtonCOnt>("Open", x: 2f);
			settings.Type = 2;
			settings.Box = box;
			settings.MCAM = zoom.gameObject;
			mute.UCAM = settings.UCAM = ui;
			MainMenu close = Scene.Button<MainMenu>("Close", box);
			// MenuBTNType 13 makes this button close BoxObject.
			close.MenuBTNType = 13;
			close.BoxObject = box;
			close.UiCam = ui;
		};
		EngineHost.Load(4);
		// Set before the first frame; muting zeroes both, and unmuting must bring back these exact
		// values.
		SoundCont.MasterVolume = 0.6f;
		SoundCont.MusicVolume = 0.4f;
		Scene.Frames();
		// The UI camera is found by its tag.
		Camera cam = GameObject.FindWithTag("UiCam").camera;
		GameObject muteButton = GameObject.Find("Mute");

		Scene.Tap(muteButton, cam);
		Assert.Equal(0f, SoundCont.MasterVolume + SoundCont.MusicVolume);
		// Muted shows RequireSprite[1]; unmuted shows RequireSprite[0].
		Assert.Same(off, muteButton.GetComponent<UI2DSprite>().sprite2D);
		Scene.Tap(muteButton, cam);
		Assert.Equal(0.6f, SoundCont.MasterVolume);
		Assert.Equal(0.4f, SoundCont.MusicVolume);
		Assert.Same(on, muteButton.GetComponent<UI2DSprite>().sprite2D);

		Scene.Tap(GameObject.Find("Open"), cam);
		Assert.True(box.activeSelf && AppCount.PauseGame);
		// While the settings box is open, the main camera's zoom and the collider tagged
		// 3Dcollision are both off.
		Assert.False(zoom.enabled || blocked.enabled);
		Scene.Tap(GameObject.Find("Close"), cam);
		Scene.Frames();
		Assert.False(box.activeSelf || AppCount.PauseGame);
		Assert.True(zoom.enabled && blocked.enabled);
	}
}
