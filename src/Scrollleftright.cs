/*
 * Slides btnbar sideways when the left or right 2D buttons are clicked, moving 2 units per click.
 * The isleftdone and isrighttdone flags let only one direction move at a time, and they swap when
 * a limit is reached.
 */
using UnityEngine;

public class Scrollleftright : MonoBehaviour {
	public GameObject lftbtn;
	public GameObject rghtbtn;
	public GameObject btnbar;
	public float lvalue;
	public float rvalue;
	public float lmax;
	public float rmax;
	public bool isleftdone=true;
	public bool isrighttdone =true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(lftbtn.collider2D)&&isleftdone==false) {
			btnbar.transform.position=new Vector3(lvalue,0,0);
			lvalue-=2f;
			// The match must be exact. For example, starting at -0.5 with lmax at -4.5, two clicks
			// place the bar at -0.5 and -2.5, then the value resets.
			if(lvalue==lmax)
			{
				isrighttdone=false;
				isleftdone=true;
				lvalue=-0.5f;
			}
		}
		
		if (Utility.isClicked_2D(rghtbtn.collider2D)&&isrighttdone==false) {
			btnbar.transform.position=new Vector3(rvalue,0,0);
			rvalue+=2f;
			if(rvalue==rmax)
			{
				isrighttdone=true;
				isleftdone=false;
				rvalue=0.5f;
			}
		}
	}
}
