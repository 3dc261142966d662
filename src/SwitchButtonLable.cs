/*
 * On click, sets ActiveInScroller to 0 on the TouchObject of every child of the object named
 * "ActoveObjects". It then raises ActiveObejcts.ReloadList.
 */
using UnityEngine;

public class SwitchButtonLable : MonoBehaviour {
	public Camera UCAM;
	public GameObject ActiveListGo;
	public GameObject Activelist;
	public int CounterTOIncrement;
	public int CounterPerClick;
	public int LableGetterCounter;

	void Start () {
		Activelist = GameObject.Find("ActoveObjects").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UCAM)) {
			ResetScroll();
			//Reloads the Scroll Bar
			ActiveObejcts.ReloadList = true;
		}

	}

	void ResetScroll() {
		for(int i=0;i<Activelist.transform.childCount;i++) {
			// Every child must carry a TouchObject component.
			Activelist.transform.GetChild(i).gameObject.GetComponent<TouchObject>().ActiveInScroller = 0;
		}
	}
}
