using UnityEngine;

/// <summary>
/// Next (SwiperId 1) and previous (SwiperId 2) buttons over the Character array. Both share the
/// visible index in the static AppCount.CurrentItemID and show it 1-based in Current, next to the
/// count in Total.
/// </summary>
public class SwiperSpecialItem : MonoBehaviour {
	public int SwiperId ;
	public Camera UICAM;
	public GameObject[] Character;
	public GameObject Total;
	public GameObject Current;
	bool ChangeSheet;

	void OnEnable () {
		Total.GetComponent<UILabel>().text = Character.Length.ToString();
		// Only the next button resets the index to 0 and shows the first item, so the pair resets
		// once when enabled.
		if(SwiperId == 1) {
			Character[0].SetActive(true);
			AppCount.CurrentItemID = 0;
			Current.GetComponent<UILabel>().text = "1";	
		}

	}
	
	// Update is called once per frame
	void Update () {
		// The bounds checks keep the index between 0 and Length-1, so a click at either end does
		// nothing.
		if(Utility.On_Click3D_GUICAMERA(collider,UICAM)) {
			//For Next
			if(SwiperId == 1 && AppCount.CurrentItemID < Character.Length -1) {
				Character[AppCount.CurrentItemID].SetActive(false);
				AppCount.CurrentItemID ++ ;
				Current.GetComponent<UILabel>().text = (1+AppCount.CurrentItemID).ToString();	
				Character[AppCount.CurrentItemID].SetActive(true);
			}

			if(SwiperId == 2 && AppCount.CurrentItemID > 0) {
				Character[AppCount.CurrentItemID].SetActive(false);
				AppCount.CurrentItemID -- ;
				Current.GetComponent<UILabel>().text =  (1+AppCount.CurrentItemID).ToString();
				Character[AppCount.CurrentItemID].SetActive(true);
			}
		}
	}
}
