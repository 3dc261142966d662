/*
 * Checks the intro story, the skip buttons, the dialogs shown before play and after a level, and
 * the close buttons. Languages keeps a LanguageLoader across loads and runs two frames, so its
 * texts exist before a scene built by an EngineHost.Levels callback starts. DialogScene builds one
 * dialog with two labels, speaker objects, four boxes and a PlayInGameDialog Next button. Tests
 * keep its labels, BotBox and the StopCollision2D collider in fields so they can assert on them
 * after taps.
 */
using UnityEngine;
using Xunit;

// The intro story and the story dialogs.
public class StoryTests
{
	Camera ui;

	public StoryTests() { Scene.Reset(); }

	// The language objects come over from the menu, so their texts are written before a scene starts.
	void Languages()
	{
		GameObject languages = Scene.Make("LanguageController");
		languages.AddComponent<LanguageLoader>().IndexSize = 57;
		// Without DontDestroyOnLoad, the loader would be removed with the rest of the scene when
		// EngineHost.Load runs.
		Object.DontDestroyOnLoad(languages);
		Scene.Frames(2);
	}

	[Fact]
	public void IntroLinesAdvanceByClickOrWhenTypingEndsAndEndHereLoadsTheMap()
	{
		Languages();
		UILabel first = null, second = null, skip = null;
		EngineHost.Levels[2] = () =>
		{
			ui = Scene.Camera("UiCam");
			Scene.Make("BotBar", tag: "BotBar");
			GameObject bar = Scene.Make("Bar");
			first = Scene.Line("1", bar, "First line");
			// Only the first line is active at start; the following lines wait inactive.
			second = Scene.Line("2", bar, "Second line", false);
			// The line reading EndHere marks the end of the intro: tapping Next on it is expected
			// to load level 3.
			Scene.Line("3", bar, "EndHere", false);
			// A Collider2D button that also carries a UILabel, whose text switches between Skip
			// and Next.
			skip = Scene.Button<SkipDialog>("Skip", bar, 3f, flat: true).gameObject.AddComponent<UILabel>();
		};
		EngineHost.Load(2);
		Scene.Frames();

		Scene.Tap(skip.gameObject, ui);
		// One tap while typing raises the speed to 10000 characters per second, so the line
		// finishes, and the button then reads Next.
		Assert.Equal(10000, first.GetComponent<TypewriterEffect>().charsPerSecond);
		Assert.Equal("Next", skip.text);

		Scene.Tap(skip.gameObject, ui);
		Assert.Equal("Skip", skip.text);
		Assert.False(first.gameObject.activeSelf);
		Assert.True(second.gameObject.activeSelf);
		// The new line starts transparent and is expected to be fully visible after 20 frames.
		Assert.Equal(0f, second.color.a);
		Scene.Frames(20);
		Assert.Equal(1f, second.color.a);
		Assert.Equal("Skip", skip.text);

		// After 30 more frames the second line finishes typing without a tap, and the button reads
		// Next again.
		Scene.Frames(30);
		Assert.Equal("Next", skip.text);
		Scene.Tap(skip.gameObject, ui);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SkipAllClosesItsPanelOrLeavesTheIntro()
	{
		Collider stopped = null;
		GameObject box = null;
		EngineHost.Levels[2] = () =>
		{
			ui = Scene.Camera("UiCam");
			stopped = Scene.Add<Collider>("Stopped", x: 6f, tag: "StopCollision2D");
			stopped.enabled = false;
			box = Scene.Make("Box", active: false);
			SkipAll close = Scene.Button<SkipAll>("Close", Scene.Make("Panel"), -2f);
			close.type = 1;
			close.Box = box;
			// The chained assignment gives both the Skip and the Close button the UI camera.
			close.UCAM = Scene.Button<SkipAll>("Skip", x: 2f).UCAM = ui;
		};
		EngineHost.Load(2);
		Scene.Frames();
		Scene.Tap(GameObject.Find("Close"), ui);
		// Close, with type 1, is expected to open the box, turn on the StopCollision2D collider
		// and remove its parent Panel.
		Assert.True(box.activeSelf && stopped.enabled);
		Assert.Null(GameObject.Find("Panel"));
		Scene.Tap(GameObject.Find("Skip"), ui);
		Assert.Equal(3, Application.loadedLevel);
	}

	/// <summary>
	/// Filled by DialogScene on each load, so they are null until it has run.
	/// </summary>
	UILabel d1, d2;
	GameObject botBox;
	Collider stopped;

	void DialogScene()
	{
		ui = Scene.Camera("UiCam");
		stopped = Scene.Add<Collider>("Stopped", x: 6f, tag: "StopCollision2D");
		GameObject dialog = Scene.Make("Dialog");
		d1 = Scene.Label("D1", dialog);
		d2 = Scene.Label("D2", dialog, active: false);
		botBox = Scene.Make("BotBox", active: false);
		PlayInGameDialog next = Scene.Button<PlayInGameDialog>("Next", dialog, 3f);
		next.UCAM = ui;
		next.D1 = d1.gameObject;
		next.D2 = d2.gameObject;
		next.B1 = Scene.Add<Animation>("B1", dialog).gameObject;
		next.B2 = Scene.Add<Animation>("B2", dialog).gameObject;
		next.OC2 = Scene.Make("OC2", dialog, active: false);
		next.OC3 = Scene.Make("OC3", dialog, active: false);
		next.OC4 = Scene.Make("OC4", dialog, active: false);
		next.DialogBox1 = Scene.Make("Box1", dialog);
		next.DialogBox2 = Scene.Make("Box2", dialog, active: false);
		next.DialogBox3 = Scene.Make("Box3", dialog, active: false);
		next.DialogBox4 = Scene.Make("Box4", dialog, active: false);
		next.BotBox = botBox;
	}

	[Fact]
	public void TheDialogBeforePlayShowsEachLineForItsSpeakerThenGivesPlayBack()
	{
		Languages();
		// With level 4 selected and the game paused, the dialog is expected to open on
		// USA_Dialogs[12] with the StopCollision2D collider off.
		AppCount.LevelSelectedLoaded = 4;
		AppCount.PauseGame = true;
		EngineHost.Levels[4] = DialogScene;
		EngineHost.Load(4);
		Scene.Frames();
		Assert.Equal(LanguageLoader.USA_Dialogs[12], d1.text);
		Assert.False(stopped.enabled);

		// The lines alternate: 13 appears in D2 with Box2 and OC2, then 14 appears back in D1 with
		// Box1.
		Scene.Tap(GameObject.Find("Next"), ui);
		Assert.Equal(LanguageLoader.USA_Dialogs[13], d2.text);
		Assert.True(d2.gameObject.activeSelf && GameObject.Find("Box2") != null && GameObject.Find("OC2") != null);
		Assert.False(d1.gameObject.activeSelf);
		Scene.Tap(GameObject.Find("Next"), ui);
		Assert.Equal(LanguageLoader.USA_Dialogs[14], d1.text);
		Assert.True(d1.gameObject.activeSelf && GameObject.Find("Box1") != null);

		// After seven more taps the dialog has ended: d1 still holds index 20, play is unpaused,
		// and the Dialog object is destroyed.
		for (int i = 0; i < 7; i++) Scene.Tap(GameObject.Find("Next"), ui);
		Assert.Equal(LanguageLoader.USA_Dialogs[20], d1.text);
		Assert.False(AppCount.PauseGame);
		Assert.True(botBox.activeSelf && stopped.enabled);
		Assert.Null(GameObject.Find("Dialog"));
	}

	[Fact]
	public void TheMapAfterALevelShowsThatLevelsClosingLinesInEveryLanguage()
	{
		// Spanish (2) and Portuguese (3) have no lines of their own: they show the English ones.
		foreach (int language in new[] { 1, 2, 3 })
		{
			// Each language gets a fresh scene and fresh statics, so the saved choice is read
			// again.
			Scene.Reset();
			PlayerPrefs.SetInt("GLC", 1);
			PlayerPrefs.SetInt("SelectedLanuuage", language);
			Languages();
			// With Lastplayedlevel at 1, the closing lines are indices 2 and 3, and the second tap
			// removes the Dialog.
			PlayerPrefs.SetInt("Lastplayedlevel", 1);
			EngineHost.Levels[3] = DialogScene;
			EngineHost.Load(3);
			Scene.Frames();
			Assert.Equal(LanguageLoader.USA_Dialogs[2], d1.text);
			Scene.Tap(GameObject.Find("Next"), ui);
			Assert.Equal(LanguageLoader.USA_Dialogs[3], d1.text);
			Scene.Tap(GameObject.Find("Next"), ui);
			Assert.Null(GameObject.Find("Dialog"));
		}
	}

	[Fact]
	public void DialogTermFillsItsLabelAndSetsThePortrait()
	{
		// These are distinct instances, so Assert.Same can tell which portrait was picked.
		Sprite[] faces = { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		EngineHost.Levels[4] = () =>
		{
			SwipeCharacter portrait = Scene.Add<SwipeCharacter>("Portrait");
			portrait.gameObject.AddComponent<UI2DSprite>();
			portrait.MaleChr = faces[0];
			portrait.FeMaleChr1 = faces[1];
			portrait.FeMaleChr2 = faces[2];
			portrait.FeMaleChr3 = faces[3];
			portrait.Monster = faces[4];
			Scene.Label("Line").gameObject.AddComponent<DialogTerm>().type = 1;
			Scene.Label("Skip").gameObject.AddComponent<DialogTerm>().type = 3;
		};
		// The keys end in the label's name, Line, after the level number 4.
		PlayerPrefs.SetString("Dialog4_Line", "Who was here?");
		// The value "2" is expected to select FeMaleChr2, which is faces[2].
		PlayerPrefs.SetString("Dialogterm4_Line", "2");
		// The type 3 label is expected to show this LANG24 text.
		PlayerPrefs.SetString("LANG24", "Skip");
		EngineHost.Load(4);
		Scene.Frames();
		Assert.Equal("Who was here?", GameObject.Find("Line").GetComponent<UILabel>().text);
		Assert.Equal("Skip", GameObject.Find("Skip").GetComponent<UILabel>().text);
		Assert.Same(faces[2], GameObject.Find("Portrait").GetComponent<UI2DSprite>().sprite2D);
	}

	[Fact]
	public void CloseButtonsHideTheirPanel()
	{
		ui = Scene.Camera("UiCam");
		stopped = Scene.Add<Collider>("Stopped", x: 6f, tag: "StopCollision2D");
		// Starts off with the game paused; the three close taps are expected to unpause play and
		// turn this collider on.
		stopped.enabled = false;
		AppCount.PauseGame = true;
		GameObject[] panels = { Scene.Make("P1"), Scene.Make("P2"), Scene.Make("P3") };
		// UnPause and closeparent use Collider2D buttons, while CloseParent uses a 3D collider.
		Scene.Button<UnPause>("UnPause", panels[0], -3f, flat: true).UCAM = ui;
		Scene.Button<closeparent>("closeparent", panels[1], 0f, flat: true).UiCam = ui;
		Scene.Button<CloseParent>("CloseParent", panels[2], 3f).UCAM = ui;
		Scene.Frames();
		foreach (string b in new[] { "UnPause", "closeparent", "CloseParent" }) Scene.Tap(GameObject.Find(b), ui);
		Assert.All(panels, p => Assert.False(p.activeSelf));
		Assert.False(AppCount.PauseGame);
		Assert.True(stopped.enabled);
	}
}
