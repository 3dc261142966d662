/*
 * Writes the shuffled item names from ActiveObejcts.ObjectOnListGlobal into the UILabel on each of
 * this object's children when AppCount.LoadObjectToList is set, then clears that flag. For each
 * name it also flags the matching scene object under "ActoveObjects" as listed (activeinlistcount)
 * and shown (ActiveInScroller). CounterCheck counts written rows and blocks another fill once it
 * reaches the list length, until ActiveObejcts resets it.
 */
using UnityEngine;

public class ActiveobjectListCont : MonoBehaviour {

	public static int LimitofObjectToShow = 6;
	public static int CounterCheck;
	Vector3 LastPos;
	public bool PlayHint;
	public GameObject SampleObject;
	public static string NewNameOfItem;
    public static GameObject NewObjectOfItem;
	// Use this for initialization
	void Start () {
		CounterCheck = 0;
		ActiveObejcts.ObjectOnList = new string[LimitofObjectToShow];
	}

	public static void ChangeNameOfObject()
	{
		
	}
	
	// Update is called once per frame
	void Update () {

		if(AppCount.LoadObjectToList)
		{
			//Change the Name of the objects to the list
            int TotalChilds = gameObject.transform.childCount;
            // Row i takes name i, so ObjectOnListGlobal needs at least as many entries as this
            // object has children; with 6 rows and 8 names, rows show names 0 to 5 and
            // CounterCheck ends at 6.
            if (CounterCheck < ActiveObejcts.ObjectOnListGlobal.Length)
            {
                for (int i = 0; i < TotalChilds; i++)
                {
                    
                    transform.GetChild(i).gameObject.animation.Play("FlipItemNameAll");
                    string GetNameofItem = ActiveObejcts.ObjectOnListGlobal[i].Replace("_", " ");
                    GameObject parent = GameObject.Find("ActoveObjects");
                    for (int j = parent.transform.childCount, b = 0; b < j; b++)
                    {
                        if (parent.transform.GetChild(b).gameObject.name == ActiveObejcts.ObjectOnListGlobal[i])
                        {
                            parent.transform.GetChild(b).gameObject.GetComponent<TouchObject>().activeinlistcount = 1;
                        }
                    }
					NewObjectOfItem = transform.GetChild(i).gameObject;
					NewObjectOfItem.GetComponent<UILabel>().text = GetNameofItem;

                    activateobjects(ActiveObejcts.ObjectOnListGlobal[i]);
                    CounterCheck++;
                }

                AppCount.LoadObjectToList = false;
            }
			
		}

	}

	/// <summary>
	/// Looks the parent up by name on every call and sets both flags on each child whose name
	/// equals the raw name, underscores included.
	/// </summary>
	public static void activateobjects(string objectname)
	{
		GameObject parent = GameObject.Find("ActoveObjects");
		int TotalChilds = parent.transform.childCount;
		for(int i = 0;i<TotalChilds;i++)
		{
			print("printing the name of GO "+objectname);
			if(objectname == parent.transform.GetChild(i).gameObject.name)
			{
				print("printing the name of GO "+objectname);
				parent.transform.GetChild(i).gameObject.GetComponent<TouchObject>().ActiveInScroller = 1;
				parent.transform.GetChild(i).gameObject.GetComponent<TouchObject>().activeinlistcount = 1;
			}
		}
	}
}
