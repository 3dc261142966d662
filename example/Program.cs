// Does the engine's part for one gameplay level: registers the level's prefabs, builds scene 4 as
// the engine would load it, then taps the start dialog away and taps each listed item in turn.
// The scripts of src/ do all of the game's work.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Tags and parents the object before placing it, so x and y are world coordinates at z 0; the
	/// parent's position only decides the stored offset.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0f, float y = 0f, string tag = "Untagged")
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, 0f);
		return g;
	}

	static UILabel Label(string name, Transform parent) { return Make(name, parent).AddComponent<UILabel>(); }

	/// <summary>
	/// Sends a Began touch and then an Ended touch, one frame each, because the host's touches last
	/// one frame. Through scene 4's main camera (size 3.6 at 1280 x 720, so 12.8 world units wide)
	/// the item at (-4.5, 1.5) lands at screen (190, 510).
	/// </summary>
	static void Tap(Vector3 world, Camera cam)
	{
		Vector2 at = cam.WorldToScreenPoint(world);
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			EngineHost.Touches(new Touch { position = at, phase = phase, tapCount = 1 });
			EngineHost.Frame();
		}
	}

	static void Main()
	{
		EngineHost.Log = TextWriter.Null;
		// These are the scene object names. The loop below turns a list label's spaces into
		// underscores to find the object to tap.
		string[] items = { "Old_Key", "Candle", "Pocket_Watch", "Teacup", "Feather", "Compass", "Letter" };
		GameObject level = Make("Level");
		GameObject found = Make("ActoveObjects", level.transform);
		found.AddComponent<ActiveObejcts>();
		for (int i = 0; i < items.Length; i++)
		{
			// Places the seven items from x -4.5 to 4.5 in steps of 1.5, with y alternating
			// between 1.5 and -1.5. All of them fall inside the main camera's 12.8 x 7.2 view.
			GameObject item = Make(items[i], found.transform, -4.5f + 1.5f * i, i % 2 == 0 ? 1.5f : -1.5f);
			item.AddComponent<AudioSource>();
			item.AddComponent<SpriteRenderer>();
			item.AddComponent<Collider2D>();
			item.AddComponent<TouchObject>();
		}
		// Registering takes the level and its children out of the scene, so GameObject.Find sees
		// neither this object nor these items.
		EngineHost.RegisterPrefab("Prefeb/Scene/Old_House", level);
		GameObject scoreHL = Make("ScoreHL");
		scoreHL.AddComponent<TextMesh>();
		EngineHost.RegisterPrefab("Prefeb/ScoreHL", scoreHL);
		EngineHost.RegisterPrefab("Prefeb/itemfind", Make("itemfind"));

		// These are set by the level builder when Load(4) runs and stay null until then.
		Camera main = null, ui = null;
		UILabel score = null, itemsFound = null;
		GameObject unpause = null, result = null, list = null;
		// Runs inside Load(4), after every root object not kept by DontDestroyOnLoad is destroyed.
		EngineHost.Levels[4] = () =>
		{
			main = Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
			main.orthographicSize = 3.6f;
			main.transform.position = new Vector3(0f, 0f, -10f);
			ui = Make("UI Camera", tag: "UiCam").AddComponent<Camera>();
			SoundCont sound = Make("SoundCont").AddComponent<SoundCont>();
			sound.ClickSound = sound.CorrectItemFind = sound.NegativeClick = new AudioClip();
			Make("LanguageController").AddComponent<LanguageLoader>().IndexSize = 57;
			Make("AppCount").AddComponent<AppCount>();
			GameObject dialog = Make("StartDialog");
			// The dialog starts inactive, so its Play child's collider answers no tap until
			// something activates the dialog.
			dialog.SetActive(false);
			unpause = Make("Play", dialog.transform);
			unpause.AddComponent<Collider2D>();
			unpause.AddComponent<UnPause>().UCAM = ui;
			InitallizeGame init = Make("InitallizeGame").AddComponent<InitallizeGame>();
			init.DialogAtStart = dialog;
			init.BotBarObject = Make("BotBar", tag: "BotBar");
			list = Make("ActiveList");
			for (int i = 0; i < 6; i++) Label("Item" + i, list.transform).gameObject.AddComponent<Animation>();
			list.AddComponent<ActiveobjectListCont>();
			itemsFound = Label("ItemsFound", null);
			Label("ItemsTotal", null).gameObject.AddComponent<ItemLeft>().Type = 1;
			itemsFound.gameObject.AddComponent<ItemLeft>();
			score = Label("Score", null);
			score.gameObject.AddComponent<UserStats>().ObjectType = 1;
			int type = 2;
			foreach (string name in new[] { "Clock", "LevelName", "Hints" })
				Label(name, null).gameObject.AddComponent<UserStats>().ObjectType = type++;
			Label("XCounter", null).gameObject.AddComponent<XCounter>();
			result = Make("Result");
			foreach (string name in new[] { "Message", "Score", "Time", "MapCollected" }) Label(name, result.transform);
			result.SetActive(false);
			Make("Finalize").AddComponent<GameFinalize>().GameOver = result;
			Make("ScoreCorner", null, 5.35f, 3.32f, "MoveToParent");
		};

		AppCount.LevelName = "Old House";
		AppCount.TotalObjectToFindTime = 120;
		EngineHost.Load(4);
		// One frame runs Start on every new script before the first tap.
		EngineHost.Frame();
		// Taps Play through the UI camera, the same one its UnPause was given.
		Tap(unpause.transform.position, ui);
		Console.WriteLine("Level " + AppCount.LevelName + ", list: " + ListText(list));
		// Each round taps the first list entry and then waits 60 frames, one second at 1/60 s. It
		// stops when the list is empty or the result panel is active.
		while (list.transform.childCount > 0 && !result.activeSelf)
		{
			string name = list.transform.GetChild(0).GetComponent<UILabel>().text.Replace(" ", "_");
			Tap(GameObject.Find(name).transform.position, main);
			for (int i = 0; i < 60; i++) EngineHost.Frame();
			Console.WriteLine("Found " + name + " | list: " + ListText(list) + " | score " + score.text + " | items found " + itemsFound.text);
		}
		// Gives the result panel up to 120 more frames, two seconds, to turn active.
		for (int i = 0; i < 120 && !result.activeSelf; i++) EngineHost.Frame();
		Console.WriteLine(AppCount.GamePass ? "Level won" : "Level lost");
		for (int i = 0; i < result.transform.childCount; i++)
			Console.WriteLine(result.transform.GetChild(i).name + ": " + result.transform.GetChild(i).GetComponent<UILabel>().text);
	}

	static string ListText(GameObject list)
	{
		return string.Join(", ", Enumerable.Range(0, list.transform.childCount).Select(i => list.transform.GetChild(i).GetComponent<UILabel>().text));
	}
}
