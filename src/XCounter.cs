using UnityEngine;

public class XCounter : MonoBehaviour {
	public static bool update;
	public static int X_Bonus ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(update) {
			if(PlayerPrefs.GetInt("XCounter") >  0) {
				gameObject.GetComponent<UILabel>().text = "x " +PlayerPrefs.GetInt("XCounter") ;
			}else {
				gameObject.GetComponent<UILabel>().text = " ";
			}
			update = false;
		}
	}
}
