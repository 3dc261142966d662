/*
 * Shows Fate for two seconds, then HG for two more, then loads the next scene in build order, all
 * timed by a coroutine started from Start.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	public GameObject Fate;
	public GameObject HG;

	void Start () {
	Fate.SetActive(true);	
	StartCoroutine(loadnext());
	}
	
	 IEnumerator loadnext()
	{
		yield return new WaitForSeconds(2);
		Fate.SetActive(false);		
		HG.SetActive(true);
				yield return new WaitForSeconds(2);
		Application.LoadLevel(Application.loadedLevel+1);
				
	}
    
	void Update () {

	}
	

}
