using UnityEngine;

/// <summary>
/// A clue piece on the clue map. When ShowMap sets recheckmap, the piece shows at full alpha if
/// the clue of the level it is named after was found, and faint otherwise.
/// </summary>
public class CheckMap : MonoBehaviour {

	public bool recheckmap;

	void Update () {
		if(recheckmap) {
			if(PlayerPrefs.GetInt("Level_"+gameObject.name+"_MapFound")==1) {
				gameObject.GetComponent<UI2DSprite>().color = new Color(255f,255f,255f,1f);
			}else {
				gameObject.GetComponent<UI2DSprite>().color = new Color(255f,255f,255f,0.2f);
			}
			recheckmap = false;
		}
	}
}
