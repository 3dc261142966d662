/*
 * Builds a random ordering of this object's child names at start, and again whenever ReloadList is
 * raised, and publishes it through the static ObjectOnListGlobal. Each picked child's TouchObject
 * is marked ActiveInGame, ItemLeft gets the item count, and AppCount.LoadObjectToList is set so
 * ActiveobjectListCont writes the names into its labels on a later frame. A reload also resets
 * ActiveobjectListCont.CounterCheck so that list accepts the new names.
 */
using UnityEngine;

public class ActiveObejcts : MonoBehaviour {

	public string[] TotalObjects;
	public string[] ActiveObjects;
	public static string[] ObjectOnList;
	public static string[] ObjectOnListGlobal;
    public static bool ReloadList;
	int itemCount;
	// Use this for initialization
	void Start () {
		itemCount = gameObject.transform.childCount;
        
		TotalObjects = new string[itemCount];
		for(int i = 0; i < itemCount; i++)
		{
            // Every child needs an AudioSource and a TouchObject, since this loop and
            // ActiveObjectToPlay read them from each child.
            transform.GetChild(i).gameObject.GetComponent<AudioSource>().playOnAwake = false;
			TotalObjects[i] = transform.GetChild(i).gameObject.name;
		}
		
		ActiveObjects = new string[itemCount];
		ObjectOnListGlobal = new string[itemCount];
		// Draws names at random and retries the slot (i--) whenever the name is already taken, so
		// the result is a shuffle; with 3 children, the last slot finds its one free name with
		// probability 1/3 on each draw.
		for(int i = 0; i < itemCount; i++)
		{
			string pickedName = TotalObjects[Random.Range(0,TotalObjects.Length)];
			if(!AvailStatus(pickedName))
			{
				ActiveObjects[i] = pickedName;
				ObjectOnListGlobal[i] = pickedName;
				ActiveObjectToPlay(pickedName);
			}
			else
			{
				i--;
			}
		}


        ItemLeft.counter = ObjectOnListGlobal.Length;
        ItemLeft.CheckUpdated = true;
        ItemLeft.CheckUpdated1 = true;

		AppCount.LoadObjectToList = true;
	}
	
	void ActiveObjectToPlay(string objectname)
	{
		int ObCount = gameObject.transform.childCount;
		for(int i = 0;i< ObCount;i++)
		{
			if(gameObject.transform.GetChild(i).gameObject.name == objectname)
			{
				gameObject.transform.GetChild(i).gameObject.GetComponent<TouchObject>().ActiveInGame = 1;
			}
		}
	}
	/// <summary>
	/// Scans the whole array without stopping early; slots not yet filled are null and match no
	/// child name.
	/// </summary>
	bool AvailStatus(string objectname)
	{
		bool ResultGot = false;
		for(int i=0;i<ActiveObjects.Length;i++)
		{
			if(ActiveObjects[i] == objectname)
			{
				ResultGot = true;
			}
		}
		
		return ResultGot;
	}
	// Update is called once per frame
	void Update ()
	{
        if (ReloadList)
        {
            itemCount = gameObject.transform.childCount;
            // Reloads while any item is left; the list then holds exactly the items left.
            if (itemCount > 0)
            {
                TotalObjects = new string[itemCount];
                for (int i = 0; i < itemCount; i++)
                {
                    TotalObjects[i] = transform.GetChild(i).gameObject.name;
                }

                ActiveObjects = new string[itemCount];
                ObjectOnListGlobal = new string[itemCount];
                for (int i = 0; i < itemCount; i++)
                {
                    string pickedName = TotalObjects[Random.Range(0, itemCount)];
                    if (!AvailStatus(pickedName))
                    {
                        ActiveObjects[i] = pickedName;
                        ObjectOnListGlobal[i] = pickedName;
                        ActiveObjectToPlay(pickedName);
                    }
                    else
                    {
                        i--;
                    }
                }

                ActiveobjectListCont.CounterCheck = 0;
                AppCount.LoadObjectToList = true;
                ReloadList = false;
            }
        }
	}
}
