using UnityEngine;

public class PlayInGameDialog : MonoBehaviour {
	public Camera UCAM;
	public GameObject D1;
	public GameObject D2;
	public GameObject B1;
	public GameObject B2;
	public GameObject OC2;
	public GameObject OC3;
	public GameObject OC4;
	public GameObject DialogBox1;
	public GameObject DialogBox2;
	public GameObject DialogBox3;
	public GameObject DialogBox4;
	private int CharTerm;
	public int CounterOfDialog;
	private int  SceenCode;
	public GameObject BotBox;

	//Dialog Setting Integers
	int TotalDialog;
	int SceenCounter;

	// Use this for initialization
	void Start () {
		if(Application.loadedLevel ==3) {
			print("Loaded level is "+Application.loadedLevel);
			// On level 3 the prefix is "1" followed by the last played level. For example,
			// Lastplayedlevel 7 gives 17, so the keys read are "17CharGet0" and "17DialogGet0".
			SceenCounter = int.Parse("1"+PlayerPrefs.GetInt("Lastplayedlevel").ToString());
		}else if(Application.loadedLevel ==4) {
			SceenCounter = PlayerPrefs.GetInt("GetTotalDialog"+SceenCode.ToString());
		}

		print("Print this number <> "+SceenCounter.ToString());

		if(Application.loadedLevel ==3) {
			UserStats.SetOffColliders(false);
			SceenCode = AppCount.LevelSelectedLoaded;
			CharTerm = PlayerPrefs.GetInt(SceenCounter.ToString()+"CharGet"+CounterOfDialog.ToString());
			//Music Settings
			audio.volume = SoundCont.MusicVolume;
			audio.clip = SoundCont.ClickSoundGlobal;
			if(CharTerm ==1) {
				print("Printing the key of Right Dialog <>"+SceenCounter+" <> "+ CounterOfDialog);
				D1.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCounter.ToString()+"DialogGet"+CounterOfDialog.ToString());
				CounterOfDialog ++;
			}
		}else {
			UserStats.SetOffColliders(false);
			SceenCode = AppCount.LevelSelectedLoaded;
			// Outside level 3 the prefix is the selected level. For example, LevelSelectedLoaded 5
			// reads "5CharGet0".
			CharTerm = PlayerPrefs.GetInt(SceenCode.ToString()+"CharGet"+CounterOfDialog.ToString());
			//Music Settings
			audio.volume = SoundCont.MusicVolume;
			audio.clip = SoundCont.ClickSoundGlobal;
			if(CharTerm ==1) {
				D1.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCode.ToString()+"DialogGet"+CounterOfDialog.ToString());
				CounterOfDialog ++;
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UCAM)) {
			audio.Play();

			if(Application.loadedLevel ==3) {
				// The level-3 total key matches the prefix set in Start, so level 7 reads
				// "GetTotalDialog17".
				TotalDialog = PlayerPrefs.GetInt("GetTotalDialog1"+PlayerPrefs.GetInt("Lastplayedlevel").ToString());
			}else if(Application.loadedLevel == 4) {
				TotalDialog = PlayerPrefs.GetInt("GetTotalDialog"+SceenCode.ToString());
			}
			print("Check the number of total count <> "+TotalDialog);
			if(CounterOfDialog < TotalDialog) {
				if(Application.loadedLevel == 3) {
					CharTerm = PlayerPrefs.GetInt(SceenCounter.ToString()+"CharGet"+CounterOfDialog.ToString());
				} else {
					CharTerm = PlayerPrefs.GetInt(SceenCode.ToString()+"CharGet"+CounterOfDialog.ToString());
				}
				// Speaker 1 uses the D1 label and DialogBox1, while codes 2 to 4 share the D2
				// label and each has its own box. A code outside 1 to 4 changes nothing and leaves
				// the index unchanged, so later clicks read the same line again.
				if(CharTerm ==1) {
					D1.SetActive(true);
					DialogBox1.SetActive(true);
					D2.SetActive(false);
					DialogBox2.SetActive(false);
					DialogBox3.SetActive(false);
					DialogBox4.SetActive(false);
				}else if(CharTerm ==2) {
					D1.SetActive(false);
					DialogBox1.SetActive(false);
					D2.SetActive(true);
					DialogBox2.SetActive(true);
					DialogBox3.SetActive(false);
					DialogBox4.SetActive(false);
				}else if(CharTerm ==3) {
					D1.SetActive(false);
					DialogBox1.SetActive(false);
					D2.SetActive(true);
					DialogBox2.SetActive(false);
					DialogBox3.SetActive(true);
					DialogBox4.SetActive(false);
				}else if(CharTerm ==4) {
					D1.SetActive(false);
					DialogBox1.SetActive(false);
					D2.SetActive(true);
					DialogBox2.SetActive(false);
					DialogBox3.SetActive(false);
					DialogBox4.SetActive(true);
				}

				if(CharTerm ==1) {
					B1.animation.Play("GameplayTextAnim");
					if(Application.loadedLevel ==3) {
						D1.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCounter.ToString()+"DialogGet"+CounterOfDialog.ToString());
					}else {
						D1.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCode.ToString()+"DialogGet"+CounterOfDialog.ToString());	
					}
					CounterOfDialog ++;
				}

				// OC2, OC3 and OC4 are exclusive: only the one for speaker code 2, 3 or 4 is
				// shown.
				if(CharTerm ==2) {
					OC3.SetActive(false);
					OC4.SetActive(false);
					OC2.SetActive(true);
					B2.animation.Play("GameplayTextAnim");
					if(Application.loadedLevel ==3) {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCounter.ToString()+"DialogGet"+CounterOfDialog.ToString());
					}else {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCode.ToString()+"DialogGet"+CounterOfDialog.ToString());	
					}
					CounterOfDialog ++;
				}

				if(CharTerm ==3) {
					OC2.SetActive(false);
					OC4.SetActive(false);
					OC3.SetActive(true);
					B2.animation.Play("GameplayTextAnim");
					if(Application.loadedLevel ==3) {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCounter.ToString()+"DialogGet"+CounterOfDialog.ToString());
					}else {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCode.ToString()+"DialogGet"+CounterOfDialog.ToString());	
					}
					CounterOfDialog ++;
				}

				if(CharTerm ==4) {
					OC2.SetActive(false);
					OC3.SetActive(false);
					OC4.SetActive(true);
					B2.animation.Play("GameplayTextAnim");
					if(Application.loadedLevel ==3) {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCounter.ToString()+"DialogGet"+CounterOfDialog.ToString());
					}else {
						D2.GetComponent<UILabel>().text = PlayerPrefs.GetString(SceenCode.ToString()+"DialogGet"+CounterOfDialog.ToString());	
					}
					CounterOfDialog ++;
				}

				
			}else {
				// Every line has been shown, so gameplay resumes and the dialog removes itself by
				// destroying its parent.
				AppCount.PauseGame = false;
				BotBox.SetActive(true);
				UserStats.SetOffColliders(true);
				Destroy(gameObject.transform.parent.gameObject);
			}
		}
	}
}
