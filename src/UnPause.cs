using UnityEngine;

public class UnPause : MonoBehaviour {
	public Camera UCAM;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D_CustomCamera(collider2D,UCAM)) {
			AppCount.PauseGame = false;
			UserStats.SetOffColliders(true);
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
