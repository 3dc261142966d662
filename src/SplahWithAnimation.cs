/*
 * Loads the next scene in build order once this object's animation has stopped playing.
 */
using UnityEngine;

public class SplahWithAnimation : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
		if(gameObject.animation.isPlaying==false)
			{
			Application.LoadLevel(Application.loadedLevel+1);
			}
	}
}
