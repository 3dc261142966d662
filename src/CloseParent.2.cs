using UnityEngine;

public class CloseParent : MonoBehaviour {
	public Camera UCAM;
	
	void Start () {
			}
	
	void Update () {
			//Will close the Next Coming Dailog
				if(Utility.On_Click3D_GUICAMERA(collider,UCAM))
			{
				gameObject.transform.parent.gameObject.SetActive(false);
			}
		}
		
}
