/*
 * Builds and starts the level scene used by the finding and hint tests. Start makes the level
 * object with its items, registers it and two other prefabs under resource paths, and sets Build
 * as the loader for level 4. It then sets AppCount's level name, number and time limit, loads
 * level 4, runs one frame and taps Play with the UI camera. Build runs inside that load, fills the
 * public fields with the cameras, labels and panels it creates, and calls extra last; a later
 * EngineHost.Load(4) runs Build and extra again. Listed and FindListed read item names from the
 * list labels and tap those items.
 */
using System;
using UnityEngine;

/// <summary>
/// Scene 4 as the engine loads it: the level prefab of seven items (or `count`) (each with a child spot), the
/// cameras, the sound, language and app objects, the start dialog, the item list, the counters,
/// the clock and the result panel. `extra` adds a test's own objects to the scene.
/// </summary>
class Gameplay
{
	public Camera Main, Ui;
	public GameObject List, Result, BotBar, Dialog;
	public UILabel Score, Found, Clock, Hints, Combo;

	public static Gameplay Start(Action<Gameplay> extra = null, float seconds = 120f, int count = 7)
	{
		Gameplay g = new Gameplay();
		GameObject level = Scene.Make("Level");
		GameObject items = Scene.Make("ActoveObjects", level);
		items.AddComponent<ActiveObejcts>();
		for (int i = 1; i <= count; i++)
		{
			// Items sit 1.4 apart, from x = -5.1 for Item_1 to 3.3 for Item_7, with y at 1.5 for
			// even numbers and -1.5 for odd ones.
			GameObject item = Scene.Make("Item_" + i, items, -6.5f + 1.4f * i, i % 2 == 0 ? 1.5f : -1.5f);
			item.AddComponent<AudioSource>();
			item.AddComponent<SpriteRenderer>();
			item.AddComponent<Collider2D>();
			item.AddComponent<TouchObject>();
			// Each Spot child is made at its item's position.
			Scene.Make("Spot", item, item.transform.position.x, item.transform.position.y);
		}
		EngineHost.RegisterPrefab("Prefeb/Scene/Old_House", level);
		EngineHost.RegisterPrefab("Prefeb/ScoreHL", Scene.Add<TextMesh>("ScoreHL").gameObject);
		EngineHost.RegisterPrefab("Prefeb/itemfind", Scene.Make("itemfind"));
		// Build is only stored here and runs when level 4 is loaded; the lambda captures g, so the
		// fields are filled on the object Start returns.
		EngineHost.Levels[4] = () => g.Build(extra);
		AppCount.LevelName = "Old House";
		AppCount.Level = 3;
		AppCount.TotalObjectToFindTime = seconds;
		EngineHost.Load(4);
		// One frame runs before Play is tapped through the UI camera.
		Scene.Frames();
		Scene.Tap(GameObject.Find("Play"), g.Ui);
		return g;
	}

	void Build(Action<Gameplay> extra)
	{
		Main = Scene.Camera("MainCamera", 3.6f);
		Main.gameObject.AddComponent<AudioSource>();
		Ui = Scene.Camera("UiCam");
		SoundCont sound = Scene.Add<SoundCont>("SoundCont");
		// One clip serves all four sounds.
		sound.ClickSound = sound.CorrectItemFind = sound.NegativeClick = sound.MapOpen = new AudioClip();
		Scene.Add<LanguageLoader>("LanguageController").IndexSize = 57;
		Scene.Add<AppCount>("AppCount");
		Scene.Add<GoogleMobileAdsDemoScript>("AddMob");
		Dialog = Scene.Make("StartDialog", active: false);
		Scene.Button<UnPause>("Play", Dialog, flat: true).UCAM = Ui;
		BotBar = Scene.Make("BotBar", tag: "BotBar");
		InitallizeGame init = Scene.Add<InitallizeGame>("InitallizeGame");
		init.DialogAtStart = Dialog;
		init.BotBarObject = BotBar;
		List = Scene.Make("ActiveList");
		// Six labels, one per listed item, each with an Animation.
		for (int i = 0; i < 6; i++) Scene.Label("Name" + i, List).gameObject.AddComponent<Animation>();
		List.AddComponent<ActiveobjectListCont>();
		Found = Scene.Label("ItemsFound");
		Found.gameObject.AddComponent<ItemLeft>();
		Scene.Label("ItemsTotal").gameObject.AddComponent<ItemLeft>().Type = 1;
		Score = Scene.Label("Score");
		// ObjectType picks what each UserStats label shows: 1 for the score, 2 for the clock, 3
		// for the level name and 4 for the hints.
		Score.gameObject.AddComponent<UserStats>().ObjectType = 1;
		Clock = Scene.Label("Clock");
		Clock.gameObject.AddComponent<UserStats>().ObjectType = 2;
		Scene.Label("LevelName").gameObject.AddComponent<UserStats>().ObjectType = 3;
		Hints = Scene.Label("Hints");
		Hints.gameObject.AddComponent<UserStats>().ObjectType = 4;
		Combo = Scene.Label("Combo");
		Combo.gameObject.AddComponent<XCounter>();
		Result = Scene.Make("Result", active: false);
		foreach (string name in new[] { "Message", "Score", "Time", "MapCollected" }) Scene.Label(name, Result);
		Scene.Make("Next", Result, tag: "nextbtn");
		Scene.Add<GameFinalize>("Finalize").GameOver = Result;
		// The corner at (5.35, 3.32), tagged MoveToParent, that found items fly to.
		Scene.Make("ScoreCorner", null, 5.35f, 3.32f, "MoveToParent");
		if (extra != null) extra(this);
	}

	public string Listed(int label)
	{
		// Labels show spaces where object names have underscores, so "Item 3" becomes "Item_3".
		return List.transform.GetChild(label).GetComponent<UILabel>().text.Replace(" ", "_");
	}

	// Taps the item named on that label and lets it fly to the score corner.
	public string FindListed(int label = 0)
	{
		string name = Listed(label);
		Scene.Tap(GameObject.Find(name), Main);
		// 40 frames for the item to fly off and be removed.
		Scene.Frames(40);
		return name;
	}
}
