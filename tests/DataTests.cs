/*
 * Checks that CSVReader logs one line for each row of the maindata resource, that
 * CSVReaderMain.Read turns cell text into int, float or string values, and that TestObject removes
 * its object on a tap only while its collider is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The CSV reader and the test object.
public class DataTests
{
	public DataTests() { Scene.Reset(); }

	[Fact]
	public void CSVReaderPrintsEveryRowOfMaindata()
	{
		Scene.Add<CSVReader>("Reader");
		Scene.Frames();
		// One logged line per row, each starting with the name column.
		Assert.Equal(3, Scene.Count("name "));
		Assert.Equal(1, Scene.Count("name Rex age 4 speed 1.5 desc a watchful old dog"));
	}

	[Fact]
	public void CSVValuesBecomeWholeOrDecimalNumbersOrStayText()
	{
		List<Dictionary<string, object>> rows = CSVReaderMain.Read("maindata");
		Assert.Equal(3, rows.Count);
		Assert.Equal(4, Assert.IsType<int>(rows[0]["age"]));
		Assert.Equal(1.5f, Assert.IsType<float>(rows[0]["speed"]));
		Assert.Equal("Milo", Assert.IsType<string>(rows[1]["name"]));
	}

	[Fact]
	public void TestObjectDisappearsWhenClickedButNotWhileItsColliderIsOff()
	{
		Camera main = Scene.Camera("MainCamera");
		GameObject target = Scene.Make("Target", x: 1f, y: 1f);
		Collider2D box = target.AddComponent<Collider2D>();
		target.AddComponent<TestObject>();
		Scene.Frames();
		box.enabled = false;
		Scene.Tap(target, main);
		Assert.NotNull(GameObject.Find("Target"));

		box.enabled = true;
		Scene.Tap(target, main);
		Assert.Null(GameObject.Find("Target"));
	}
}
