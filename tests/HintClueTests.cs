/*
 * Checks the hint button, the clue pickup and its message, the clue map, the special item viewer
 * and the tap limit. Most tests add their objects to the Gameplay level through the extra action,
 * so the objects exist once level 4 loads and before Play is tapped; the special item test builds
 * its viewer directly. State set before the level starts, such as AppCount.hintAvail and the
 * Level_2_MapFound key, decides what the level shows. Saved keys and AppCount flags are read back
 * after taps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The hint, the clue and the special items, and the tap limit.
public class HintClueTests
{
	public HintClueTests() { Scene.Reset(); }

	[Fact]
	public void AHintRecentresTheCameraSendsTheMarkerToAListedItemAndCountsDown()
	{
		GameObject[] bar = new GameObject[5];
		// Set before the level starts, so the hint counter and the bar begin at 2.
		AppCount.hintAvail = 2;
		Gameplay g = Gameplay.Start(s =>
		{
			for (int i = 0; i < 5; i++) bar[i] = Scene.Make("Bar" + i);
			HintGo hint = Scene.Button<HintGo>("Hint", x: -3f, y: -4f);
			// The hint button and the marker's start point share the spot (-3, -4).
			hint.FindHint = Scene.Make("HintStart", x: -3f, y: -4f);
			hint.CBar = bar;
			hint.MainCam = s.Main.gameObject;
		});
		Assert.Equal("2", g.Hints.text);
		// Two hints light the last two of the five bars.
		Assert.Equal(new[] { false, false, false, true, true }, bar.Select(b => b.activeSelf));
		g.Main.orthographicSize = 2.2f;
		g.Main.transform.position = new Vector3(1f, 1f, -10f);
		// The camera is zoomed in and off centre, with TapState set, so the hint has each of these
		// to undo.
		DoubleTapZoomIn.TapState = true;

		Scene.Tap(GameObject.Find("Hint"), g.Ui);
		Scene.Frames(60);

		Assert.Equal(3.6f, g.Main.orthographicSize);
		Assert.Equal(0f, g.Main.transform.position.x + g.Main.transform.position.y);
		Assert.False(DoubleTapZoomIn.TapState);
		Assert.Equal("1", g.Hints.text);
		// Using one hint turns bar 3 off; the last one later turns bar 4 off.
		Assert.False(bar[3].activeSelf);
		Vector3 marker = GameObject.Find("itemfind(Clone)").transform.position;
		string[] listed = Enumerable.Range(0, 6).Select(g.Listed).ToArray();
		Assert.Contains(listed, name =>
		{
			Vector3 spot = GameObject.Find(name).transform.position;
			// The marker ends 0.2 below one of the listed items.
			return Vector3.Distance(marker, new Vector3(spot.x, spot.y - 0.2f, spot.z)) < 1e-4f;
		});
		Scene.Frames(60);
		// 60 frames later the marker is gone.
		Assert.Null(GameObject.Find("itemfind(Clone)"));

		Scene.Tap(GameObject.Find("Hint"), g.Ui);
		// Two more taps with one hint left: the count stops at 0.
		Scene.Tap(GameObject.Find("Hint"), g.Ui);
		Assert.Equal(0, AppCount.hintAvail);
		Assert.Equal("0", g.Hints.text);
		Assert.False(bar[4].activeSelf);
	}

	[Fact]
	public void AClueIsCollectedOnceAndItsMessageGivesPlayBackAtEndHere()
	{
		UILabel skip = null, maps = null;
		GameObject message = null;
		Gameplay g = Gameplay.Start(s =>
		{
			// The clue sits in the world, so it is tapped with the main camera.
			Scene.Button<MapFounded>("Map_2", x: 5.5f, y: -3f, flat: true);
			maps = Scene.Label("Maps");
			maps.gameObject.AddComponent<MapCounter>();
			message = Scene.Make("Message", tag: "mapfounded");
			// The message's child "2" starts inactive, so the Skip button under it must be shown
			// by the pickup.
			GameObject bar = Scene.Make("Bar", Scene.Make("2", message, active: false));
			Scene.Line("1", bar, "A page of the diary");
			Scene.Line("2", bar, "EndHere", false);
			skip = Scene.Button<SkipMapFounded>("Skip", bar, 3f, flat: true).gameObject.AddComponent<UILabel>();
		});
		Assert.Equal("0", maps.text);

		Scene.Tap(GameObject.Find("Map_2"), g.Main);

		Assert.Null(GameObject.Find("Map_2"));
		Assert.False(g.BotBar.activeSelf);
		// The pickup saves a total, and a key for level 3, the level Start sets.
		Assert.Equal(1, PlayerPrefs.GetInt("mapCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_3_MapFound"));
		Assert.Equal("1", maps.text);
		Assert.True(skip.gameObject.activeInHierarchy && AppCount.PauseGame);
		Scene.Tap(skip.gameObject, g.Ui);
		// The first Skip tap only changes its label to Next.
		Assert.Equal("Next", skip.text);
		Scene.Tap(skip.gameObject, g.Ui);
		Assert.True(g.BotBar.activeSelf);
		// The second tap closes the message, brings the bottom bar back and unpauses.
		Assert.False(skip.gameObject.activeInHierarchy || AppCount.PauseGame);

		// The reload runs Build and the extra action again, making a new Map_2 and a new Maps
		// label, so Map_2 missing and the count of 1 both come from saved state.
		EngineHost.Load(4);
		Scene.Frames();
		Assert.Null(GameObject.Find("Map_2"));
		Assert.Equal("1", maps.text);
	}

	[Fact]
	public void TheClueMapShowsFoundPiecesAndTurnsTheOtherBottomButtonsOffAndOn()
	{
		GameObject map = null;
		UI2DSprite[] pieces = new UI2DSprite[2];
		// Only level 2's clue is marked found, so piece "2" is solid and piece "1" is faded to 0.2
		// alpha.
		PlayerPrefs.SetInt("Level_2_MapFound", 1);
		Gameplay g = Gameplay.Start(s =>
		{
			map = Scene.Make("ClueMap", active: false);
			GameObject loaded = Scene.Make("Pieces", map);
			for (int i = 0; i < 2; i++)
			{
				pieces[i] = Scene.Add<UI2DSprite>((i + 1).ToString(), loaded);
				pieces[i].gameObject.AddComponent<CheckMap>();
			}
			ShowMap show = Scene.Button<ShowMap>("Map", x: 4f, y: -4f, tag: "botbutton");
			show.UiCam = s.Ui;
			show.Map = map;
			show.MapLoaded = loaded;
			// The other two bottom buttons carry the botbutton tag, one with a 2D collider and one
			// with a 3D collider; opening the map turns both off.
			Scene.Button<Collider2D>("Hint", x: -4f, y: -4f, flat: true, tag: "botbutton");
			Scene.Button<Collider>("Pause", x: 0f, y: -4f, tag: "botbutton");
		});
		Collider2D hint = GameObject.Find("Hint").collider2D;
		Collider pause = GameObject.Find("Pause").collider;

		Scene.Tap(GameObject.Find("Map"), g.Ui);
		Assert.True(map.activeSelf && AppCount.PauseGame);
		Assert.False(hint.enabled || pause.enabled);
		Assert.Equal(0.2f, pieces[0].color.a);
		Assert.Equal(1f, pieces[1].color.a);

		// A second tap on Map closes it, unpauses and turns the colliders back on.
		Scene.Tap(GameObject.Find("Map"), g.Ui);
		Assert.False(map.activeSelf || AppCount.PauseGame);
		Assert.True(hint.enabled && pause.enabled);
	}

	[Fact]
	public void TheSpecialItemsShowOneByOne()
	{
		Camera ui = Scene.Camera("UiCam");
		// As in the map test, only the second special item counts as found, so its image is solid
		// and the others are faded.
		PlayerPrefs.SetInt("Level_2_MapFound", 1);
		GameObject box = Scene.Make("SpecialBox", active: false);
		UILabel name = Scene.Label("Itemname", box), total = Scene.Label("Total", box), current = Scene.Label("Current", box);
		GameObject holder = Scene.Make("Items", box);
		GameObject[] items = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			items[i] = Scene.Make((i + 1).ToString(), holder, active: false);
			items[i].AddComponent<SpecialItemFinded>().SpecialItemName = "Page " + (i + 1);
			Scene.Add<UI2DSprite>("Image", items[i]);
		}
		foreach (int id in new[] { 1, 2 })
		{
			// Next has SwiperId 1 and Prev has SwiperId 2; both share the item array and the two
			// counter labels.
			SwiperSpecialItem swiper = Scene.Button<SwiperSpecialItem>(id == 1 ? "Next" : "Prev", box, id == 1 ? 2f : -2f);
			swiper.SwiperId = id;
			swiper.UICAM = ui;
			swiper.Character = items;
			swiper.Total = total.gameObject;
			swiper.Current = current.gameObject;
		}

		// Activating the box fills the counters and the name for the first item.
		box.SetActive(true);
		Assert.Equal("3", total.text);
		Assert.Equal("1", current.text);
		Assert.Equal("Page 1", name.text);
		Assert.Equal(0.2f, items[0].transform.GetChild(0).GetComponent<UI2DSprite>().color.a);
		Scene.Frames();

		Scene.Tap(GameObject.Find("Next"), ui);
		Assert.Equal("2", current.text);
		Assert.Equal("Page 2", name.text);
		Assert.False(items[0].activeSelf);
		Assert.Equal(1f, items[1].transform.GetChild(0).GetComponent<UI2DSprite>().color.a);
		Scene.Tap(GameObject.Find("Prev"), ui);
		// Two Prev taps from the second item stop at the first; there is no wrap to the third.
		Scene.Tap(GameObject.Find("Prev"), ui);
		Assert.Equal("1", current.text);
		Assert.Equal("Page 1", name.text);
		Assert.True(items[0].activeSelf && !items[1].activeSelf);
	}

	[Fact]
	public void TooManyTapsTurnTheCollidersOffAndPauseUntilTheWarningEnds()
	{
		GameObject warning = null;
		Gameplay g = Gameplay.Start(s =>
		{
			warning = Scene.Make("Warning", active: false);
			Scene.Add<GameTapIntrupt>("Wait", warning);
			GameTapController taps = s.Main.gameObject.AddComponent<GameTapController>();
			// Three taps are allowed, and the count resets 5 seconds after a tap.
			taps.TapsAvail = 3;
			taps.TapWarrning = warning;
			taps.AutoTimeReset = 5;
			Scene.Add<Collider>("Pause", x: 4f, y: -4f, tag: "3Dcollision");
		});
		Collider pause = GameObject.Find("Pause").collider;
		// The tap that closed the start dialog counts as the first.
		for (int i = 0; i < 2; i++) Scene.Touch(new Vector2(10f, 700f), TouchPhase.Ended);
		// The limit is reached, but the warning shows only after the next frame.
		Assert.False(warning.activeSelf);

		Scene.Frames();

		Assert.True(warning.activeSelf && AppCount.PauseGame);
		Assert.False(pause.enabled);
		Assert.Equal(0, GameTapController.CounterofTap);
		// WaitForTime is called directly, ending the warning without waiting.
		warning.transform.GetChild(0).GetComponent<GameTapIntrupt>().WaitForTime();
		Assert.False(warning.activeSelf || AppCount.PauseGame);
		Assert.True(pause.enabled);

		// However long play has run, the count goes back to 0 AutoTimeReset seconds after a tap.
		Scene.Frames(1500);
		Scene.Touch(new Vector2(10f, 700f), TouchPhase.Ended);
		// After 1500 frames of play one tap counts as 1...
		Assert.Equal(1, GameTapController.CounterofTap);
		Scene.Frames(300);
		// ...and 300 frames later the count is back to 0.
		Assert.Equal(0, GameTapController.CounterofTap);
	}
}
