/*
 * A tappable hidden item. While the game is not paused and the item is clickable, a touch-up on
 * its 2D collider is judged. An item with activeinlistcount 1 that is also active in both game and
 * scroller counts as found; an item with any other activeinlistcount counts as a wrong tap. A find
 * updates the "ActiveList" labels, raises the combo count kept in PlayerPrefs "XCounter" and adds
 * to the score. Update then switches to a flight phase that moves the item to the score corner,
 * spawns a popup and an effect, and destroys all three.
 */
using UnityEngine;

public class TouchObject : MonoBehaviour {
	private Camera CameraToGet;
	public int Score;
	public int ActiveInGame;
	public int ActiveInScroller;
	public int activeinlistcount;
	GameObject ScoreHLClone;
	bool clickobject;
	bool movetoscore;
	bool finddistance;
	float distancefinded;
	bool loadscoreadded;
	GameObject  ScoreHL;
	GameObject objectfindani;
	bool objectfinded;
	bool minuslevelcount;
	string NewNameOfItem;
	GameObject NewObjectOfItem;
	int xcountercheck;

	void Start () {
		finddistance = true;
		clickobject = true;
		loadscoreadded = true;
		CameraToGet = GameObject.FindWithTag("MainCamera").camera;
		//Music Settings
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.CorrectItemFindGlobal;
		objectfinded = true;
	}
	

	void Update () {
		if(!movetoscore) {
			if(!AppCount.PauseGame && clickobject && Utility.isClicked_2D_CustomCameraTouchUp(collider2D,CameraToGet)) {
				if(activeinlistcount ==1) {
					// A listed item that is not active in both game and scroller is ignored, apart
					// from clearing AppCount.CanTouchAgain below.
					if(ActiveInGame == 1 && ActiveInScroller ==1) {
						//Music Play
						audio.clip = SoundCont.CorrectItemFindGlobal;
						GameTapController.CounterofTap =0;

						audio.Play();

						xcountercheck = 0;
						GameObject tempObj = GameObject.Find("ActiveList");
						int ActiveTotal =  tempObj.transform.childCount;
						for(int i=0;i<ActiveTotal;i++) {
							// Labels show names with spaces and object names use underscores, so a
							// label "Old Key" matches an object named "Old_Key".
							string getname = tempObj.transform.GetChild(i).gameObject.GetComponent<UILabel>().text.Replace(" ", "_");
							if( getname == gameObject.name) {
								if(AppCount.TotalItemLeft < ItemLeft.counter) {
									AppCount.TotalItemLeft ++;
								}
								// While the global list still has names, the matching label is
								// reused for the next name and that object is activated. Once the
								// list runs out, the label is destroyed.
								if(ActiveobjectListCont.CounterCheck <= ActiveObejcts.ObjectOnListGlobal.Length-1) {
									string nextItemName = ActiveObejcts.ObjectOnListGlobal[ActiveobjectListCont.CounterCheck];
									string nextItemLabel = nextItemName.Replace("_"," ");
									NewObjectOfItem = tempObj.transform.GetChild(i).gameObject;
									NewObjectOfItem.GetComponent<UILabel>().text = nextItemLabel;
									ActiveobjectListCont.activateobjects(ActiveObejcts.ObjectOnListGlobal[ActiveobjectListCont.CounterCheck]);
									ActiveobjectListCont.CounterCheck ++;
									tempObj.transform.GetChild(i).gameObject.animation.Play("FlipItemName");
									print("Before Else ");

								}else {
									Destroy(tempObj.transform.GetChild(i).gameObject);
									print("After Else ");
								}
								
							}
						}
						if(activeinlistcount ==1) {
							objectfinded = false;

							PlayerPrefs.SetInt("XCounter",PlayerPrefs.GetInt("XCounter")+1);
							XCounter.update = true;
							XCounterBar.UpdateBar = true;
							
							// For example, with Score 0 and XCounter at 2 before the find, the
							// counter becomes 3 and Score becomes 0 + 15 + 3*5 = 30.
							Score = Score + 15 + PlayerPrefs.GetInt("XCounter")*5;
						}else {
							XCounterBar.DemoteBar = true;
							PlayerPrefs.SetInt("XCounter",0);
							XCounter.update = true;
						}
							
						// With no parent and its collider off, the item no longer follows its old
						// parent and cannot be tapped again.
						gameObject.transform.parent=null;
						gameObject.collider2D.enabled = false;
						ItemLeft.CheckUpdated = true;
						clickobject = false;
						movetoscore = true;
						AppCount.TotalScore += Score;
					}
				}else {
					//Music Play
					audio.clip = SoundCont.NegativeClickGlobal;
					// A wrong tap plays the negative sound and resets both the combo count and the
					// bar.
					audio.Play();
					XCounterBar.DemoteBar = true;
					PlayerPrefs.SetInt("XCounter",0);
					XCounter.update = true;
				}
				AppCount.CanTouchAgain = false;
			}

		}else {
			Vector3 destinationtomove = new Vector3(5.35f, 3.32f, 0.0f);
			if(finddistance) {
				gameObject.GetComponent<SpriteRenderer>().sortingLayerName="A";
				gameObject.GetComponent<SpriteRenderer>().sortingOrder=500;
				// The distance is measured once, and each frame moves a fixed 1/30 of it, so the
				// flight takes about 30 frames whatever the distance. For example, 6 units moves
				// 0.2 per frame.
				distancefinded = Vector3.Distance(gameObject.transform.position, destinationtomove);
				finddistance = false;
			}
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, destinationtomove, 1 * (distancefinded/30.0f));
			// MoveTowards lands exactly on the target, so this check can reach 0.
			if(Vector3.Distance(gameObject.transform.position, destinationtomove)<=0.0f) {
				// Runs once. The popup shows "+ <Score>" at the "MoveToParent" object, the effect
				// sits 0.2 below it, and the find sound plays from the popup because the item's
				// own audio source is removed.
				if(loadscoreadded) {
					GameObject MoveTOValue = GameObject.FindWithTag("MoveToParent");
					ScoreHL =  Instantiate(Resources.Load("Prefeb/ScoreHL")) as GameObject;
					ScoreHL.transform.position = MoveTOValue.transform.position;
					ScoreHL.GetComponent<TextMesh>().text = "+ "+Score.ToString();
					gameObject.renderer.enabled = false;
					objectfindani = Instantiate(Resources.Load("Prefeb/itemfind"), transform.position, gameObject.transform.rotation) as GameObject;
					objectfindani.transform.position = new Vector3(ScoreHL.transform.position.x, ScoreHL.transform.position.y-0.2f, ScoreHL.transform.position.z);
					Destroy(gameObject.GetComponent<AudioSource>());
					ScoreHL.AddComponent<AudioSource>();
					ScoreHL.audio.volume = SoundCont.MusicVolume;
					ScoreHL.audio.clip = SoundCont.CorrectItemFindGlobal;

					ScoreHL.audio.Play();
					loadscoreadded = false;
				}
				UserStats.scorechanged = true;
				// These calls repeat on every frame after arrival until the item is gone.
				Destroy(gameObject,0.5f);
				Destroy(ScoreHL, 0.5f);
				Destroy(objectfindani, 0.5f);
			}

		}
	}
}
