/*
 * Handles a click on a level button on the selection map. A click shows the CGTL info panel and
 * records the selected level in AppCount and ToolTipVisual. It also gathers the panel's label
 * objects and the texts they should show. Over later frames, a small state machine chains the
 * panel animations. It waits for the top drop animation, plays a reverse label animation if a
 * different level was already shown, and only then writes the stored texts into the labels. Static
 * helpers turn a time in seconds into localized minutes-and-seconds text.
 */
using UnityEngine;

public class LevelCont : MonoBehaviour {
	public int LevelNumber;
	public string LevelName;
	public string Clue;
	public Camera UiCam;
	
	 /// <summary>
	 /// Set on click; kept until the drop animation has finished, then cleared.
	 /// </summary>
	 bool secAnimation;
	 /// <summary>
	 /// Set while the reverse label animation plays; when it ends, the new texts are written and
	 /// the label animation plays forward.
	 /// </summary>
	 bool secAnimationRevers;
	 /// <summary>
	 /// One-frame request to copy the stored texts into the five labels.
	 /// </summary>
	 bool UpdateName;
	//GameObjects
	public GameObject CGTL;
	/// <summary>
	/// The panel's "Level" label text, read on click before anything changes; it tells which level
	/// the panel was already showing.
	/// </summary>
	string LevelNumberLoaded;
	GameObject NameLabel,LevelLabel,BestTimeLabel,BestScoreLabel,ClueLabel;
	/// <summary>
	/// These texts are computed on click but reach the labels only when UpdateName fires, after the
	/// animation step.
	/// </summary>
	string NameText,LevelText,BestTimeText,BestScoreText,ClueText;
	void Start () {
		audio.clip=SoundCont.ClickSoundGlobal;
		audio.volume=SoundCont.MusicVolume;
				
	}
	
	void Update () {
		
		 	if(Utility.isClicked_2D(collider2D))
					{
						
						//First Condition
															
						CGTL.SetActive(true);
						for( int i=CGTL.transform.childCount,k=0;k<i;k++)
						{
							if(CGTL.transform.GetChild(k).gameObject.name=="Level")
								{
									LevelNumberLoaded=CGTL.transform.GetChild(k).gameObject.GetComponent<UILabel>().text;
								}
						}
					
						ShowArrowOnClick();
						//play animation first
						CGTL.animation.Play("LevelSelectionTopButtonsDrop");
						secAnimation=true;//second condition
					
						print ("is Level Unlocked  <> "+PlayerPrefs.GetInt("Level_"+this.gameObject.name+"_Unclocked").ToString());
						audio.Play();
						// The button's object name must parse as an integer; otherwise int.Parse
						// throws and the rest of this click handling is skipped.
						AppCount.Level=int.Parse(this.gameObject.name);
			
						ToolTipVisual.LevelNumber=LevelNumber;
						ToolTipVisual.LevelName=LevelName;
						CGTL.SetActive(true);
						
						for( int i=CGTL.transform.childCount,k=0;k<i;k++)
						{
							if(CGTL.transform.GetChild(k).gameObject.name=="Levelname")
								{
									NameLabel=CGTL.transform.GetChild(k).gameObject;
									// Underscores become spaces, so "A_B" is shown as "A B".
									NameText=LevelName.Replace("_", " ");
								}
							if(CGTL.transform.GetChild(k).gameObject.name=="Level")
								{
									LevelLabel=CGTL.transform.GetChild(k).gameObject;
									LevelText=this.gameObject.name;
								}
							if(CGTL.transform.GetChild(k).gameObject.name=="BestTime")
								{
									BestTimeLabel=CGTL.transform.GetChild(k).gameObject;
									// Best time is saved in seconds under the LevelNumber field,
									// not under the object name used for LevelText.
									BestTimeText=TimeFormateConverterFromInt(PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_BestTime"));
								}
							if(CGTL.transform.GetChild(k).gameObject.name=="BestScore")
								{
									BestScoreLabel=CGTL.transform.GetChild(k).gameObject;
									BestScoreText=PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_BestScore").ToString();
								}
							if(CGTL.transform.GetChild(k).gameObject.name=="MapCollected")
								{
									ClueLabel=CGTL.transform.GetChild(k).gameObject;
									ClueText=Clue;
								}
								
							if(CGTL.transform.GetChild(k).gameObject.name=="MapFounded")
								{
									string GetTxt=string.Empty;
						print("Printing Level Number of the object <> "+PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_MapCollected").ToString());
									// Only a value of 1 gives "Found"; any other value, including
									// a missing key (read as 0), gives "Not Found".
									if(PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_MapFound")==1)
									{
										GetTxt="Found";
									}
									else
									{
										GetTxt="Not Found";
									}
									// This label is written at once, unlike the others, which wait
									// for UpdateName.
									CGTL.transform.GetChild(k).gameObject.GetComponent<UILabel>().text=GetTxt;
								}
						}
						AppCount.showBestTime=true;
						AppCount.showBestScore=true;
						AppCount.showMapCollected=true;
						AppCount.showSceenName=true;
						
					}
					
					if(secAnimation)
					{
						if(!CGTL.animation.IsPlaying("LevelSelectionTopButtonsDrop"))
						{
							
								// An empty label means the panel had no level yet, so the texts
								// are applied and the label animation plays straight away.
								if(LevelNumberLoaded==string.Empty)
								{
											//plaY drop first
										UpdateName=true;
										CGTL.animation.Play("LevelSelectionLableAnim");
								}
								else{
									
									//Condition second
									if(LevelNumberLoaded==this.gameObject.name)
									{
										//if collider is same just for decoration not to play again
									}
									else
									{
												// A different level was showing: play the reverse
												// animation first; the block at the end of Update
												// swaps the texts once it stops.
												CGTL.animation.Play("LevelSelectionLableReversAnim");
												secAnimationRevers=true;
									}
								}
							secAnimation=false;
							
						}
						
					}
					
		// Each of the five label references is set only when CGTL has a child with that name, so
		// all five children must exist.
		if(UpdateName)
		{
			
			NameLabel.GetComponent<UILabel>().text=NameText;
			
			LevelLabel.GetComponent<UILabel>().text=LevelText;
			BestTimeLabel.GetComponent<UILabel>().text=BestTimeText;
			BestScoreLabel.GetComponent<UILabel>().text=BestScoreText;
			ClueLabel.GetComponent<UILabel>().text=ClueText;			
				
			UpdateName=false;
		}
		if(secAnimationRevers)
		{
			if(CGTL.animation.IsPlaying("LevelSelectionLableReversAnim")==false)
			{
											UpdateName=true;
			//				Play Lable first not top above
											CGTL.animation.Play("LevelSelectionLableAnim");
											secAnimationRevers=false;
			}
			}
			
	}
	
		/// <summary>
		/// Hides the "Arrow" child of every sibling except the one named Lastplayedlevel+1, then
		/// shows this button's own arrow unless this button is that one. Example: Lastplayedlevel
		/// 2, click on "5": every sibling arrow is hidden except the one on "3", and then the arrow
		/// on "5" is shown.
		/// </summary>
		public void ShowArrowOnClick()
		{
			GameObject Parent=this.gameObject.transform.parent.gameObject;
				//Actrive Or Deactivie By Parent Level	
			for(int i=Parent.transform.childCount,k=0;k<i;k++)
			{
				print(k.ToString()+" <> "+Parent.transform.GetChild(k).gameObject.name+" <> "+(int.Parse(this.gameObject.name)-1).ToString());
				if(Parent.transform.GetChild(k).gameObject.name!=(PlayerPrefs.GetInt("Lastplayedlevel")+1).ToString())
				{
					print("fuck you fucking logic <>"+this.gameObject.name);
					for(int j=0;j<Parent.transform.GetChild(k).gameObject.transform.childCount;j++)
					{
						if(Parent.transform.GetChild(k).gameObject.transform.GetChild(j).gameObject.name=="Arrow")
						{
							Parent.transform.GetChild(k).gameObject.transform.GetChild(j).gameObject.SetActive(false);
						}
					}
				}
			}
			//Arrow Indicator
			if((PlayerPrefs.GetInt("Lastplayedlevel")+1).ToString()!=this.gameObject.name)
			{
				for(int i=gameObject.transform.childCount,k=0;k<i;k++)
				{
					if(gameObject.transform.GetChild(k).gameObject.name=="Arrow")
					{
						gameObject.transform.GetChild(k).gameObject.SetActive(true);
					}
				
				}
			}
	}
	
	
		//Time from seconds
		public static string TimeFormateConverterFromInt(int TimeInSec)
		{
				// estimate the time left in minutes:seconds
				int minutesLeft = TimeInSec / 60; // get the number of minutes
				// Example: 125 seconds gives 2 minutes and 5 seconds, formatted as "02:05".
				int secondsLeft = TimeInSec % 60; // seconds remaining in the specified minute
				
				string TimeString = string.Format("{0:00}:{1:00}", minutesLeft, secondsLeft);
				char[] splitChar={':'};
				// The colon string is split apart again so each part can be followed by its
				// localized unit text; the result ends with a space.
				string[] data=TimeString.Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
				return data[0]+" "+PlayerPrefs.GetString("LANG33")+" "+data[1]+" "+PlayerPrefs.GetString("LANG34")+" ";

		}
		
		/// <summary>
		/// Expects "MM:SS"; input with fewer than two parts throws on data[1].
		/// </summary>
		public static string TimeFormateConverterFromString(string TimeCurrnetFormate)
		{
			
				char[] splitChar={':'};
				string[] data=TimeCurrnetFormate.Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
				return data[0]+" "+PlayerPrefs.GetString("LANG33")+" "+data[1]+" "+PlayerPrefs.GetString("LANG34")+" ";
		}
		
		/// <summary>
		/// Example: "03:20" gives 3*60+20 = 200 seconds.
		/// </summary>
		public   static int TimeConvertedIntoSecFromString(string TimeCurrnetFormate)
		{
				char[] splitChar={':'};
				string[] data=TimeCurrnetFormate.Split(splitChar,System.StringSplitOptions.RemoveEmptyEntries);
				return (int.Parse(data[0])*60)+int.Parse(data[1]);
		}
}
