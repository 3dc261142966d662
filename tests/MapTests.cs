/*
 * Checks the level map. Saved PlayerPrefs decide each level button's collider, status sprite and
 * arrow; tapping a level fills the info panel; its Go button loads the game; the scroll buttons
 * move the level bar in steps. Level makes the arrow as child 0 and the status image as child 1,
 * and Image depends on that order. The panel test registers a build callback in EngineHost.Levels,
 * so that scene exists only after EngineHost.Load and the frames that follow.
 */
using UnityEngine;
using Xunit;

// The level map.
public class MapTests
{
	/// <summary>
	/// Set by the level 3 build callback; the Go tap needs it once the load has run.
	/// </summary>
	Camera ui;

	public MapTests() { Scene.Reset(); }

	// A level button named by its number, with its status image and its arrow.
	static GameObject Level(string number, GameObject parent, float x)
	{
		GameObject level = Scene.Make(number, parent, x);
		// The asserts read this collider's enabled flag to tell an open level from a locked one.
		level.AddComponent<Collider2D>();
		GameObject arrow = Scene.Make("Arrow", level, x, 1f, active: false);
		// Glow starts fully transparent; the test expects alpha 1 once the arrow marks the current
		// level.
		Scene.Add<SpriteRenderer>("Glow", arrow).color = new Color(1f, 1f, 1f, 0f);
		// Created after the arrow, so the image is child 1 of the level.
		CheckLevelStauts status = Scene.Add<SpriteRenderer>("Image", level, x).gameObject.AddComponent<CheckLevelStauts>();
		status.Arrow = arrow;
		return level;
	}

	[Fact]
	public void ALevelsStateComesFromItsSavedProgress()
	{
		PlayerPrefs.SetInt("GLC", 1);
		PlayerPrefs.SetInt("Level_2_Unclocked", 2);
		PlayerPrefs.SetInt("Level_3_Unclocked", 1);
		PlayerPrefs.SetInt("Lastplayedlevel", 2);
		GameObject bar = Scene.Make("Levels");
		// The saved values are 2 for level 2, 1 for level 3, none for level 4, and 2 as the last
		// played level. The asserts expect level 2 to show the played sprite, level 3 the open
		// image with its arrow lit, and level 4 to be locked with no sprite.
		GameObject[] levels = { Level("1", bar, -3f), Level("2", bar, -1f), Level("3", bar, 1f), Level("4", bar, 3f) };
		Scene.Frames();

		Assert.True(levels[0].collider2D.enabled);
		Assert.Equal("Gameplay/playedImage", Image(levels[1]).sprite.name);
		Assert.Equal("Gameplay/Image", Image(levels[2]).sprite.name);
		Assert.True(levels[1].collider2D.enabled && levels[2].collider2D.enabled);
		Assert.False(levels[3].collider2D.enabled);
		Assert.Null(Image(levels[3]).sprite);
		Transform arrow = levels[2].transform.GetChild(0);
		Assert.True(arrow.gameObject.activeSelf);
		Assert.Equal(1f, arrow.GetChild(0).GetComponent<SpriteRenderer>().color.a);
		Assert.False(levels[3].transform.GetChild(0).gameObject.activeSelf);

		// Rebuilt after Scene.Reset without setting GLC again; level 1's collider is then expected
		// to be off.
		Scene.Reset();
		GameObject first = Level("1", Scene.Make("Levels"), 0f);
		Scene.Frames();
		Assert.False(first.collider2D.enabled);
	}

	/// <summary>
	/// Child 1 because Level creates the arrow first.
	/// </summary>
	static SpriteRenderer Image(GameObject level) { return level.transform.GetChild(1).GetComponent<SpriteRenderer>(); }

	[Fact]
	public void ClickingALevelFillsThePanelAndPlayStartsItWithItsTimeAndHints()
	{
		// 65 seconds is expected in the panel as "01 Min 05 Sec ", since 65 = 1 × 60 + 5.
		PlayerPrefs.SetInt("Level_3_BestTime", 65);
		PlayerPrefs.SetInt("Level_3_BestScore", 300);
		PlayerPrefs.SetInt("Level_3_MapFound", 1);
		PlayerPrefs.SetInt("Level_3_Unclocked", 1);
		EngineHost.Levels[3] = () =>
		{
			Scene.Add<LanguageLoader>("LanguageController").IndexSize = 57;
			Scene.Camera("MainCamera");
			ui = Scene.Camera("UiCam");
			GameObject panel = Scene.Make("Panel", active: false);
			panel.AddComponent<Animation>();
			UILabel levelName = Scene.Label("Levelname", panel), number = Scene.Label("Level", panel);
			foreach (string name in new[] { "BestTime", "BestScore", "MapCollected", "MapFounded" }) Scene.Label(name, panel);
			GameObject bar = Scene.Make("Levels");
			foreach (GameObject level in new[] { Level("2", bar, -2f), Level("3", bar, 0f) })
			{
				level.AddComponent<AudioSource>();
				LevelCont cont = level.AddComponent<LevelCont>();
				// The level number is parsed from the object's name, so "2" and "3" become 2 and
				// 3.
				cont.LevelNumber = int.Parse(level.name);
				// Stored with an underscore; the panel and AppCount.LevelName are expected to show
				// "Old House" with a space.
				cont.LevelName = "Old_House";
				cont.Clue = "A torn letter";
				cont.CGTL = panel;
			}
			LoadGame play = Scene.Button<LoadGame>("Go", panel, 0f, -3f);
			play.PlayType = number.gameObject;
			play.LevelName = levelName.gameObject;
			play.UiCam = ui;
			play.Dif = 2;
			play.HinttoSet = 3;
		};
		// Loading index 3 runs the callback above; two frames let its scripts start before the
		// tap.
		EngineHost.Load(3);
		Scene.Frames(2);

		// Level buttons are tapped through the main camera, while the panel's Go button is tapped
		// through the UI camera.
		Scene.Tap(GameObject.Find("3"), Camera.main);

		Assert.Equal(3, AppCount.Level);
		Assert.Equal("Old House", Panel("Levelname"));
		Assert.Equal("3", Panel("Level"));
		Assert.Equal("01 Min 05 Sec ", Panel("BestTime"));
		Assert.Equal("300", Panel("BestScore"));
		Assert.Equal("A torn letter", Panel("MapCollected"));
		Assert.Equal("Found", Panel("MapFounded"));

		Scene.Tap(GameObject.Find("Go"), ui);

		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal("Old House", AppCount.LevelName);
		Assert.Equal(3, AppCount.LevelSelectedLoaded);
		// With Dif set to 2 the expected time limit is 120, and hintAvail takes HinttoSet's 3.
		Assert.Equal(120f, AppCount.TotalObjectToFindTime);
		Assert.Equal(3, AppCount.hintAvail);
	}

	static string Panel(string label) { return GameObject.Find(label).GetComponent<UILabel>().text; }

	[Fact]
	public void TheScrollButtonsMoveTheLevelBarInStepsAndSwapAtTheEnd()
	{
		Camera main = Scene.Camera("MainCamera");
		GameObject left = Scene.Make("Left", x: -5f), right = Scene.Make("Right", x: 5f), bar = Scene.Make("Bar");
		left.AddComponent<Collider2D>();
		right.AddComponent<Collider2D>();
		Scrollleftright scroll = Scene.Add<Scrollleftright>("Scroll");
		scroll.lftbtn = left;
		scroll.rghtbtn = right;
		scroll.btnbar = bar;
		// Right steps are 0.5 with a limit of 4.5, and left steps are -0.5 with a limit of -4.5;
		// the positions expected below follow from these.
		scroll.rvalue = 0.5f;
		scroll.rmax = 4.5f;
		scroll.lvalue = -0.5f;
		scroll.lmax = -4.5f;
		scroll.isrighttdone = false;
		Scene.Frames();

		// The first left tap leaves the bar at 0. Right taps move it to 0.5, then 2.5, where a
		// third tap keeps it. Left taps then take it to -0.5, then -2.5, where it stays, and a
		// final right tap returns it to 0.5.
		float[] expected = { 0f, 0.5f, 2.5f, 2.5f, -0.5f, -2.5f, -2.5f, 0.5f };
		GameObject[] taps = { left, right, right, right, left, left, left, right };
		for (int i = 0; i < taps.Length; i++)
		{
			Scene.Tap(taps[i], main);
			Assert.Equal(expected[i], bar.transform.position.x);
		}
	}
}
