/*
 * Steps through the lines of an intro dialog, one click at a time. The dialog lines are siblings
 * under the parent bar, named by number. counter holds the name of the next line, and the sibling
 * just before it in order is the line now on screen. The first click finishes the current
 * typewriter line and switches the button text. The next click hides that line and fades in the
 * following one. A line whose text is "EndHere" ends the dialog and loads the next scene.
 */
using UnityEngine;
using System.Collections;

public class SkipDialog : MonoBehaviour {
	//private var
	private GameObject BarObject,BotBar;
	/// <summary>
	/// Starts at 2, so the first advance reveals the child named "2", and the child before it
	/// counts as the current line.
	/// </summary>
	private int counter;
	public int SceneType;//1 Home,1 Scene
	private bool loadnextlevelonend;
	private int countset;
	/// <summary>
	/// 0: the next click completes the line being typed; 1: the next click moves on to the next
	/// line.
	/// </summary>
	private int CounterChangeAction; //change  Logic

	private Camera Cam;
	//References
	private GameObject nextline;
	private bool checklast;
	
	Color nextlinecolor;
	void Start () {
		// Objects tagged UiCam and BotBar must exist when Start runs.
		Cam=GameObject.FindWithTag("UiCam").camera;
		BotBar=GameObject.FindWithTag("BotBar").gameObject;
		BarObject=gameObject.transform.parent.gameObject;
		
		//for Intro
			counter=2;
			countset=1;
			CounterChangeAction=0;
		
			audio.volume=SoundCont.MusicVolume;
			audio.clip=SoundCont.ClickSoundGlobal;
}
	
		    
	
	void Update () {
		if(Utility.isClicked_2D_CustomCamera(collider2D,Cam))
			{
		
			audio.Play();
				
			if(CounterChangeAction==0)
				{
					for(int i=BarObject.transform.childCount,j=0;j<i;j++)
						{
 							// The matching child must not be the first sibling, since index j-1 is
 							// read.
 							if(BarObject.transform.GetChild(j).gameObject.name==counter.ToString())
							{
								// Raising the speed and zeroing the fade and line delays on the
								// current line lets its remaining text appear at once.
								BarObject.transform.GetChild(j-1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond=10000;
								BarObject.transform.GetChild(j-1).gameObject.GetComponent<TypewriterEffect>().fadeInTime=0;
								BarObject.transform.GetChild(j-1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine=0;
								gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetString("LANG50");
								CounterChangeAction=1;
								
							}
							
						}
				}
				else if(CounterChangeAction==1)
				{
					CounterChangeAction=0;
					
					for(int i=BarObject.transform.childCount,j=0;j<i;j++)
						{
							if(BarObject.transform.GetChild(j).gameObject.name==counter.ToString())
							{
								gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetString("LANG24");
								
								BarObject.transform.GetChild(j-1).gameObject.SetActive(false);
							    nextlinecolor=BarObject.transform.GetChild(j).gameObject.GetComponent<UILabel>().color;
								// Alpha is zeroed before activation; loadnextline restores full
								// alpha 0.3 seconds later via Invoke.
								BarObject.transform.GetChild(j).gameObject.GetComponent<UILabel>().color=new Color(nextlinecolor.r,nextlinecolor.g,nextlinecolor.b,0);
								nextline=BarObject.transform.GetChild(j).gameObject;
								Invoke("loadnextline",.3f);
								BarObject.transform.GetChild(j).gameObject.SetActive(true);
								// "EndHere" marks the final line: it is blanked, the button is
								// disabled and the next scene loads.
								if(BarObject.transform.GetChild(j).gameObject.GetComponent<UILabel>().text=="EndHere")
								{
									BarObject.transform.GetChild(j).gameObject.GetComponent<UILabel>().text=" ";
									print(counter.ToString()+" == "+i.ToString());
									checklast=true;
									gameObject.GetComponent<UILabel>().text=string.Empty;
										collider2D.enabled=false;
									
									Application.LoadLevel(Application.loadedLevel + 1);
									
								}
							}
						}
					countset++;
					// After the line "2" is revealed, the next pair of clicks targets "3".
					counter=counter+1;
				}
		}
		//for Switching Dynamically
		
		if(AppCount.FinishTypeing==true)
			{
				// When typing finishes, the dialog switches to advance mode without a click,
				// unless the last line was reached; clearing the flag handles each finish once.
				if(checklast==false)
				{
					CounterChangeAction=1;
					//to prevent the infinite loop
					gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetString("LANG50");
				}
				AppCount.FinishTypeing=false;
			}
	}
	
	//Invoke is used not in coroutine
	void loadnextline()
	{
		nextline.GetComponent<UILabel>().color=new Color(nextlinecolor.r,nextlinecolor.g,nextlinecolor.b,1);
	}
	
	 /// <summary>
	 /// Loads the next scene only if FinishTypeing is already set when the coroutine starts;
	 /// otherwise it ends without loading.
	 /// </summary>
	 IEnumerator loadnextlevel()
	{
			if(AppCount.FinishTypeing==true)
			{
					yield return new WaitForSeconds(0);
			
			Application.LoadLevel(Application.loadedLevel+1);
			
			}
	}
}
