using UnityEngine;

public class Language : MonoBehaviour {
	//This value is updated using inspector
	public int SelectedLanuuage;
	//Camera
	public Camera UiCam;
	//if chosen language is selected
	public int langint;
	// Use this for initialization
	void Start () {
					if(PlayerPrefs.GetInt("GLC")==0)
					{
						if(langint==1) GameObject.FindWithTag("activelang").gameObject.transform.position=gameObject.transform.position;
					}
					else{
							if(PlayerPrefs.GetInt("SelectedLanuuage")==0)
							{
								if(langint==1) GameObject.FindWithTag("activelang").gameObject.transform.position=gameObject.transform.position;
							}
							else if(PlayerPrefs.GetInt("SelectedLanuuage")==langint)
							{
									GameObject.FindWithTag("activelang").gameObject.transform.position=gameObject.transform.position;
							}
						}
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D_CustomCamera(collider2D,UiCam))
		{
			print("Lang Updated "+SelectedLanuuage.ToString());
			AppCount.LanguageSelected=SelectedLanuuage;		
			AppCount.LanguageChanged=true;
			
			GameObject.FindWithTag("activelang").gameObject.transform.position=gameObject.transform.position;
		}
	}
}
