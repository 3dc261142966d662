/*
 * Keeps the selected level's number and name in static fields shared by all instances; Start and
 * Update do nothing.
 */
using UnityEngine;

public class ToolTipVisual : MonoBehaviour {
	public int DisType;
	public static int LevelNumber;
	public static string LevelName;
	void Start () {
	}
	
	void Update () {
	}
}
