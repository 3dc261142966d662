/*
 * Shows the character sprite chosen by the static charactertype. Other code sets charactertype and
 * raises the static characterchange flag; the next Update then applies the sprite once and clears
 * the flag.
 */
using UnityEngine;

public class SwipeCharacter : MonoBehaviour {

	public Sprite MaleChr, FeMaleChr1, FeMaleChr2, FeMaleChr3, FeMaleChr4, FeMaleChr5, Monster;
	public static int charactertype;
	public static bool characterchange;
	// Use this for initialization
	void Start () {
		// Raising the flag at start makes the first frame apply the current charactertype.
		characterchange = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(characterchange) {
			// Codes 0 to 3 map in order to MaleChr and FeMaleChr1 to 3, code 4 to Monster, and
			// codes 5 and 6 to FeMaleChr4 and 5. Any other value clears the sprite.
			if(charactertype == 0) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = MaleChr;
			}else if(charactertype == 1) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = FeMaleChr1;
			}else if(charactertype == 2) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = FeMaleChr2;
			}else if(charactertype == 3) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = FeMaleChr3;
			}else if(charactertype == 4) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = Monster;
			}else if(charactertype == 5) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = FeMaleChr4;
			}else if(charactertype == 6) {
				gameObject.GetComponent<UI2DSprite>().sprite2D = FeMaleChr5;
			}else {
				gameObject.GetComponent<UI2DSprite>().sprite2D = null;
			}
			characterchange = false;
		}
	}
}
