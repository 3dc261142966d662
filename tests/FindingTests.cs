/*
 * Plays the Old House level built by Gameplay.Start and checks scoring, the six-name item list,
 * the win and lose results, the time penalty display, the switch button and the time formatting
 * helpers. Each test resets the scene first. Finds go through Gameplay.FindListed, which taps the
 * item named on a list label and waits 40 frames for it to leave. Other checks read static flags
 * on AppCount and values the level saves in PlayerPrefs when it ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Finding the listed items of a level, and the rules of the score, list and result.
public class FindingTests
{
	public FindingTests() { Scene.Reset(); }

	[Fact]
	public void TappingAListedItemScores20AndPutsTheNextNameInItsPlace()
	{
		Gameplay g = Gameplay.Start();
		Assert.NotNull(GameObject.Find("Old House"));
		// Listed turns label text back into object names, and all six must differ.
		string[] listed = Enumerable.Range(0, 6).Select(g.Listed).ToArray();
		Assert.All(listed, name => Assert.StartsWith("Item_", name));
		Assert.Equal(6, listed.Distinct().Count());

		string found = g.FindListed(0);

		Assert.Equal("20", g.Score.text);
		Assert.Equal("1", g.Found.text);
		Assert.Equal("x 1", g.Combo.text);
		// The found name has left the list; its label now shows another item.
		Assert.DoesNotContain(found, Enumerable.Range(0, 6).Select(g.Listed));
		Assert.Equal("+ 20", GameObject.Find("ScoreHL(Clone)").GetComponent<TextMesh>().text);
		Scene.Frames(40);
		// 40 frames later the found item is gone from the scene.
		Assert.Null(GameObject.Find(found));
	}

	[Fact]
	public void EachFindInARowScores5MoreUntilATapOnAnUnlistedItemBreaksTheCombo()
	{
		GameObject[] bar = new GameObject[7];
		Gameplay g = Gameplay.Start(s =>
		{
			for (int i = 0; i < 7; i++) bar[i] = Scene.Make("X" + i, active: false);
			Scene.Add<XCounterBar>("XBar").XBar = bar;
		}, count: 9);

		g.FindListed();
		g.FindListed();
		// 20 for the first find and 25 for the second in a row.
		Assert.Equal("45", g.Score.text);
		Assert.Equal("x 2", g.Combo.text);
		// The bar lights one slot per find in the combo.
		Assert.True(bar[0].activeSelf && bar[1].activeSelf && !bar[2].activeSelf);

		string[] listed = Enumerable.Range(0, 6).Select(g.Listed).ToArray();
		Transform items = GameObject.Find("ActoveObjects").transform;
		// The first item still in the level whose name is on none of the six labels.
		GameObject unlisted = Enumerable.Range(0, items.childCount).Select(i => items.GetChild(i).gameObject).First(item => !listed.Contains(item.name));
		Scene.Tap(unlisted, g.Main);
		Scene.Frames();
		Assert.Equal(" ", g.Combo.text);
		Assert.All(bar, b => Assert.False(b.activeSelf));
		// The wrong tap leaves the item in place.
		Assert.NotNull(GameObject.Find(unlisted.name));

		g.FindListed();
		// After the break the next find is back to 20: 45 + 20 = 65.
		Assert.Equal("65", g.Score.text);
	}

	[Fact]
	public void FindingEveryItemWinsTheLevelAndSavesBestScoreAndTime()
	{
		Gameplay g = Gameplay.Start();
		for (int i = 0; i < 7; i++) g.FindListed();
		// Finding all seven empties the list and pauses the game before the result shows.
		Assert.Equal(0, g.List.transform.childCount);
		Assert.Equal("7", g.Found.text);
		Assert.True(AppCount.PauseGame);

		Scene.Frames(70);

		Assert.True(g.Result.activeSelf);
		Assert.True(AppCount.GamePass);
		// Seven finds in a row score 20 + 25 + 30 + 35 + 40 + 45 + 50 = 245.
		Assert.Equal(245, PlayerPrefs.GetInt("Level_3_BestScore"));
		int seconds = PlayerPrefs.GetInt("Level_3_BestTime");
		Assert.InRange(seconds, 1, 15);
		Assert.Equal("", Text(g, "Message"));
		Assert.Equal("Score : 245", Text(g, "Score"));
		// Minutes and seconds are padded to two digits, and the line ends with a space.
		Assert.Equal("Time : 00 Min " + seconds.ToString("00") + " Sec ", Text(g, "Time"));
		Assert.Equal("Clue Collected : No", Text(g, "MapCollected"));
		// A win keeps the Next button.
		Assert.NotNull(GameObject.Find("Next"));
	}

	[Fact]
	public void RunningOutOfTimeLosesTheLevelWithoutANextButton()
	{
		// An earlier, faster run keeps its best time.
		PlayerPrefs.SetInt("Level_3_BestTime", 1);
		// A 2-second limit, so time runs out within the frames below.
		Gameplay g = Gameplay.Start(seconds: 2f);
		Assert.Equal("Old House", GameObject.Find("LevelName").GetComponent<UILabel>().text);
		Scene.Frames(30);
		Assert.Equal("00:01", g.Clock.text);

		Scene.Frames(100);

		Assert.True(g.Result.activeSelf);
		Assert.False(AppCount.GamePass);
		Assert.Equal("You Lose Try Again", Text(g, "Message"));
		Assert.Equal("Score : 0", Text(g, "Score"));
		Assert.Equal("Time : 00 Min 02 Sec ", Text(g, "Time"));
		Assert.Null(GameObject.Find("Next"));
		// Losing does not overwrite the earlier best time of 1 second.
		Assert.Equal(1, PlayerPrefs.GetInt("Level_3_BestTime"));
		string name = g.Listed(0);
		Scene.Tap(GameObject.Find(name), g.Main);
		Scene.Frames(40);
		// After a loss a tap finds nothing: the same name is still first on the list 40 frames
		// later.
		Assert.Equal(name, g.Listed(0));
	}

	[Fact]
	public void ATimePenaltyShowsUntilTwoSecondsAfterTheLastOne()
	{
		TextMesh shown = null;
		Gameplay g = Gameplay.Start(s => shown = Scene.Add<DetectTime>("TimeMinus").gameObject.AddComponent<TextMesh>());
		// Setting this flag adds a time penalty; it is set again 60 frames later.
		InitallizeGame.updatetime = true;
		Scene.Frames(60);
		InitallizeGame.updatetime = true;
		Scene.Frames(90);
		// The text still shows 90 frames after the second penalty...
		Assert.Equal("- 10", shown.text);
		Scene.Frames(40);
		// ...and is cleared 130 frames after it.
		Assert.Equal(" ", shown.text);
	}

	[Fact]
	public void TheSwitchButtonFillsTheListAgain()
	{
		// The switch button is wired to the UI camera, which the tap below uses.
		Gameplay g = Gameplay.Start(s => Scene.Button<SwitchButtonLable>("Switch", x: 3f).UCAM = s.Ui);
		Scene.Tap(GameObject.Find("Switch"), g.Ui);
		Scene.Frames();

		string[] listed = Enumerable.Range(0, 6).Select(g.Listed).ToArray();
		Assert.Equal(6, listed.Distinct().Count());
		Transform items = GameObject.Find("ActoveObjects").transform;
		for (int i = 0; i < items.childCount; i++)
		{
			GameObject item = items.GetChild(i).gameObject;
			// ActiveInScroller is 1 for each item on a label and 0 for the rest.
			Assert.Equal(listed.Contains(item.name) ? 1 : 0, item.GetComponent<TouchObject>().ActiveInScroller);
		}
		Assert.Equal(6, ActiveobjectListCont.CounterCheck);

		// With six or fewer left the list is filled again from the items left, and they can all be found.
		g.FindListed();
		Scene.Tap(GameObject.Find("Switch"), g.Ui);
		Scene.Frames();
		// Six finds take all the items left.
		for (int i = 0; i < 6; i++) g.FindListed();
		Scene.Frames(70);
		Assert.Equal(0, items.childCount);
		Assert.True(AppCount.GamePass);
	}

	[Fact]
	public void TimesReadAsMinutesAndSecondsInTheChosenLanguage()
	{
		PlayerPrefs.SetString("LANG33", "Min");
		PlayerPrefs.SetString("LANG34", "Sec");
		// 125 seconds gives 2 minutes and 5 seconds, written with the words saved under LANG33 and
		// LANG34.
		Assert.Equal("02 Min 05 Sec ", LevelCont.TimeFormateConverterFromInt(125));
		Assert.Equal("00 Min 00 Sec ", GameFinalize.TimeFormateConverterFromInt(0));
		// Both classes give the same text and seconds for the same input.
		Assert.Equal("03 Min 07 Sec ", LevelCont.TimeFormateConverterFromString("03:07"));
		Assert.Equal("03 Min 07 Sec ", GameFinalize.TimeFormateConverterFromString("03:07"));
		Assert.Equal(125, LevelCont.TimeConvertedIntoSecFromString("02:05"));
		Assert.Equal(125, GameFinalize.TimeConvertedIntoSecFromString("02:05"));
	}

	/// <summary>
	/// Label text of the Result child with that name, or null when there is none.
	/// </summary>
	static string Text(Gameplay g, string child)
	{
		for (int i = 0; i < g.Result.transform.childCount; i++)
			if (g.Result.transform.GetChild(i).name == child) return g.Result.transform.GetChild(i).GetComponent<UILabel>().text;
		return null;
	}
}
