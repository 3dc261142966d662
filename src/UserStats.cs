/*
 * A label component whose behaviour depends on ObjectType. Type 1 shows the total score when
 * scorechanged is raised, type 2 runs the level countdown, type 3 shows the level name, and type 4
 * shows the hints left when hintchanged is raised. Types 2 and 4 update only while the game is not
 * paused. The static SetOffColliders switches the 3D colliders of every object tagged
 * "StopCollision2D".
 */
using UnityEngine;
using System;

public class UserStats : MonoBehaviour {
	public static bool scorechanged ;
	public static bool hintchanged;
	public int ObjectType;
	private float detecttime;
	private float time = 0;
	private int minutes;
	private int fraction;
	private int seconds;
	// Use this for initialization
	void Start () {
		time = AppCount.TotalObjectToFindTime;

		if(ObjectType == 3) {
			gameObject.GetComponent<UILabel>().text = AppCount.LevelName;
		}

		if(ObjectType == 2) {
			// The cast applies to time before the division. For example, 125.7 gives 2 minutes and
			// 5 seconds, shown as "02:05".
			minutes = (int)time / 60;
			seconds = (int)time % 60;
		  gameObject.GetComponent<UILabel>().text = String.Format ("{0:00}:{1:00}", minutes, seconds);
		}

		if(ObjectType == 4) {
			gameObject.GetComponent<UILabel>().text = AppCount.hintAvail.ToString();
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(ObjectType ==1) {
			if(scorechanged) {
				gameObject.GetComponent<UILabel>().text = AppCount.TotalScore.ToString();
			} 
			// Any type-1 label clears the flag on every frame, whether or not it was raised.
			scorechanged = false;
		}

		if(!AppCount.PauseGame) {
			if(ObjectType == 2) {
					if(InitallizeGame.updatetime) {
						// A time penalty takes 3 seconds off in place of the frame's time and adds
						// 5 to the DetectTime on "TimeMinus".
						time = time - 3 ;
						GameObject tempobj = GameObject.Find("TimeMinus").gameObject;
						tempobj.GetComponent<DetectTime>().detect_time += 5;
						tempobj.GetComponent<DetectTime>().change = true;
						InitallizeGame.updatetime = false;
					}else {
						time -= Time.deltaTime;
					}
					 minutes = (int)time / 60;
					 seconds = (int)time % 60;
					// When time runs out, the label keeps its last text while the game pauses,
					// ends and calls BlockColliders(false).
					if(time > 0.0f) {
 		  				AppCount.LevelTimeRuning = String.Format ("{0:00}:{1:00}", minutes, seconds);
 		  				gameObject.GetComponent<UILabel>().text =AppCount.LevelTimeRuning;
 		  			}else {
 		  				AppCount.PauseGame = true;
 		  				AppCount.GameOver = true;
 		  				InitallizeGame.BlockColliders(false);
 		  			}
 			}





			if(ObjectType == 4) {
				if(hintchanged) {
					gameObject.GetComponent<UILabel>().text = AppCount.hintAvail.ToString();
					hintchanged = false;
				}
					
			}
			
		}
	}

	public string FloatToTime( int min, int sec)
  {
     return String.Format("{0:00}:{1:00}",min,sec);
  }

    public static void SetOffColliders(bool action) {
		GameObject[] AllObjects = GameObject.FindGameObjectsWithTag("StopCollision2D");
		for(int counter=0; counter <AllObjects.Length; counter++) {
			AllObjects[counter].gameObject.collider.enabled = action ;
		}
	}
}
