/*
 * When enabled, writes SpecialItemName into the "Itemname" label under its grandparent. It then
 * sets the alpha of its child "Image" sprite to fully opaque if the PlayerPrefs key "Level_<object
 * name>_MapFound" is 1, and to 0.2 otherwise.
 */
using UnityEngine;

public class SpecialItemFinded : MonoBehaviour {

	public string SpecialItemName;

	void OnEnable() {
		RenameObject(gameObject.transform.parent.gameObject.transform.parent.gameObject, "Itemname", SpecialItemName);
		ResetObjects(gameObject, "Image", new Vector4(255f,255f,255f,0.2f));
		//Check To see if its found already
		if(PlayerPrefs.GetInt("Level_"+gameObject.name+"_MapFound")==1) {
			ResetObjects(gameObject, "Image", new Vector4(255f,255f,255f,1f));
		}else {
			ResetObjects(gameObject, "Image", new Vector4(255f,255f,255f,0.2f));
		}
	}

	/// <summary>
	/// Searches direct children only and updates every child whose name matches exactly. If none
	/// match, nothing changes.
	/// </summary>
	private void ResetObjects(GameObject objname, string givenname, Vector4 colorcode) {
		int totalobjects = objname.transform.childCount;
		for(int counter=0; counter < totalobjects; counter++) {
			if(objname.transform.GetChild(counter).gameObject.name == givenname) {
				objname.transform.GetChild(counter).gameObject.GetComponent<UI2DSprite>().color = new Color(colorcode.x,colorcode.y,colorcode.z,colorcode.w);
			}
		}
	}

	/// <summary>
	/// Uses the same direct-child name match as ResetObjects but sets the UILabel text instead.
	/// </summary>
	private void RenameObject(GameObject objname, string givenname, string Message) {
		int totalobjects = objname.transform.childCount;
		for(int counter=0; counter < totalobjects; counter++) {
			if(objname.transform.GetChild(counter).gameObject.name == givenname) {
				objname.transform.GetChild(counter).gameObject.GetComponent<UILabel>().text = Message;
			}
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
