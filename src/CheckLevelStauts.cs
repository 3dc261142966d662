/*
 * Sets a level button's look and clickability on the map from saved progress. The parent object's
 * name is the level number. It builds the PlayerPrefs key Level_<name>_Unclocked, and that key's
 * value picks the look: 0 for locked, 1 for unlocked, 2 for played. The parent's Collider2D stays
 * on unless the level is locked and not forced open. Start applies this once and also shows Arrow
 * on the level after the last one played. Update repeats the refresh only when enablemapselection
 * has been set.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;

public class CheckLevelStauts : MonoBehaviour {
	//Varibale Define
	
	private GameObject ParentGet;
	public int ForceUnclocked;
	public static int setulock;
    public bool enablemapselection;
	public GameObject Arrow;
	private int Unlcok;
	
	void Start () {
		ParentGet=gameObject.transform.parent.gameObject;
		int GLC=PlayerPrefs.GetInt("GLC");
		// Example: with Lastplayedlevel saved as 4, only the button whose parent is named "5"
		// shows its arrow.
		if((PlayerPrefs.GetInt("Lastplayedlevel")+1).ToString()==gameObject.transform.parent.name)
			{
				Arrow.SetActive(true);
				for(int i=0;i<Arrow.transform.childCount;i++)
				{
					Arrow.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color=new Color(255,255,255,1);
				}
			}
			// A positive GLC value makes level "1" count as unlocked, even while its saved state
			// is still 0.
			if(GLC>0)
			{
				if(ParentGet.name=="1")
				{
					ForceUnclocked=1;
				}
			}

			//checking for levelunclocked or not
			//unclocked ==0 : not Unclocked
			//unclocked ==1 : Unclocked
			//unclocked ==2 : Unclocked and played

			if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==0)
			{
					//not checking
					if(ForceUnclocked==1)
						{
						ParentGet.GetComponent<Collider2D>().enabled=true;
						}
						else
						{
						// A locked level loses its collider, so clicks on the parent do not
						// register.
						ParentGet.GetComponent<Collider2D>().enabled=false;
						}	
				}	
			else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==1)
			{
					//check unclcok
					Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(),"Gameplay/");
					ParentGet.GetComponent<Collider2D>().enabled=true;
				}
			else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==2)
			{
					//checked and played
					Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(),"Gameplay/played");
					ParentGet.GetComponent<Collider2D>().enabled=true;
				}
				
		}
		
	void Update ()
		{
			if(enablemapselection)
			{
				ParentGet=gameObject.transform.parent.gameObject;
				int GLC=PlayerPrefs.GetInt("GLC");
				
						if(GLC>0)
							{
								// Unlike Start, the forced-unlock branch below also swaps the
								// sprite to the unlocked one.
								if(ParentGet.name=="1")
								{
									ForceUnclocked=1;
								}
							}
				//checking for levelunclocked or not
				//unclocked ==0 : not Unclocked
				//unclocked ==1 : Unclocked
				//unclocked ==2 : Unclocked and played
			
				if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==0)
					{
						//not checking
						if(ForceUnclocked==1)
								{
									//check unclcok
									Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(),"Gameplay/");
									ParentGet.GetComponent<Collider2D>().enabled=true;
								}
								else
								{
			 						ParentGet.GetComponent<Collider2D>().enabled=false;
							}	
					}	
				else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==1)
					{
						//check unclcok
						Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(),"Gameplay/");
						ParentGet.GetComponent<Collider2D>().enabled=true;
					}
				else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==2)
					{
						//checked and played
						Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(),"Gameplay/played");
						ParentGet.GetComponent<Collider2D>().enabled=true;
					}
			// Clearing the flag limits each refresh request to a single frame.
			enablemapselection=false;
				}
	}
	}
