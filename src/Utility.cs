using UnityEngine;

/// <summary>
/// Touch helpers for the buttons and the touchable objects. A click is touch 0 in the given phase
/// over the collider, seen through the given camera; a disabled collider is never clicked.
/// </summary>
public static class Utility {

	public static bool isTouched() {
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D(int index) {
		return Input.GetTouch(index).phase;
	}

	public static Vector3 getPositionVector3() {
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	public static bool isClicked_2D(Collider2D col) {
		return isClicked_2D_CustomCamera(col, Camera.main);
	}

	public static bool isClicked_2D_CustomCamera(Collider2D col, Camera cam) {
		return Touched2D(col, cam, TouchPhase.Began);
	}

	public static bool isClicked_2D_CustomCameraTouchUp(Collider2D col, Camera cam) {
		return Touched2D(col, cam, TouchPhase.Ended);
	}

	public static bool On_Click3D_GUICAMERA(Collider col, Camera cam) {
		RaycastHit hit;
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Began
			&& col.Raycast(cam.ScreenPointToRay(Input.GetTouch(0).position), out hit, Mathf.Infinity);
	}

	// The renderer takes the sprite stored under folder + its object's name.
	public static void ChangeSprite(SpriteRenderer spriteRenderer, string folder) {
		spriteRenderer.sprite = Resources.Load(folder + spriteRenderer.gameObject.name) as Sprite;
	}

	static bool Touched2D(Collider2D col, Camera cam, TouchPhase phase) {
		return isTouched() && getTouched_Phase2D(0) == phase
			&& col.OverlapPoint(cam.ScreenToWorldPoint(Input.GetTouch(0).position));
	}
}
