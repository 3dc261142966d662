/*
 * Drives the camera components through simulated touches and frames, and checks where the camera
 * ends up and how large its view is. The constructor resets the scene and makes a main camera of
 * orthographic size 3.6, so each test starts zoomed out at the origin, and components are added
 * before the first Scene.Frames call lets them start. Drag sends a Began touch and then a Moved
 * touch through Scene. Pinch, Fingers and Finger build raw Touch values and push them through
 * EngineHost one frame at a time, so the number of fingers and their deltas can be set exactly.
 */
using UnityEngine;
using Xunit;

// The camera scripts.
public class CameraTests
{
	Camera main;

	public CameraTests()
	{
		Scene.Reset();
		main = Scene.Camera("MainCamera", 3.6f);
	}

	void Drag(Vector2 from, Vector2 to)
	{
		Scene.Touch(from, TouchPhase.Began);
		Scene.Touch(to, TouchPhase.Moved);
	}

	[Fact]
	public void ADoubleTapZoomsInAndOutAndZoomedInTheCameraPansWithinItsBounds()
	{
		main.gameObject.AddComponent<DoubleTapZoomIn>();
		main.gameObject.AddComponent<ZoomInOut>();
		Scene.Frames();
		Drag(new Vector2(640f, 360f), new Vector2(0f, 360f));
		// Zoomed fully out, a half-screen drag leaves x at 0, so at size 3.6 the pan bounds have
		// no width.
		Assert.Equal(0f, main.transform.position.x);

		Scene.Touch(new Vector2(640f, 360f), TouchPhase.Began, 2);
		Assert.Equal(2.2f, main.orthographicSize);
		Drag(new Vector2(640f, 360f), new Vector2(1280f, 0f));
		// At size 2.2, 360 pixels span 2.2 world units, so this drag of +640 and -360 pixels would
		// move the camera about 3.91 left and 2.2 up; -2.48 and 1.2 are where the bounds stop it,
		// and z stays at -10.
		Assert.Equal(new Vector3(-2.48f, 1.2f, -10f), main.transform.position);
		Drag(new Vector2(640f, 360f), new Vector2(640f, 400f));
		// A 40-pixel upward drag inside the bounds moves the camera 2.2 × 40 / 360 ≈ 0.244 units
		// down, from 1.2 to about 0.956.
		Assert.Equal(1.2f - 2.2f * 40f / 360f, main.transform.position.y, 4);

		Scene.Touch(new Vector2(640f, 360f), TouchPhase.Began, 2);
		Assert.Equal(3.6f, main.orthographicSize);
		// Zooming back out also recentres the camera.
		Assert.Equal(new Vector3(0f, 0f, -10f), main.transform.position);
	}

	[Fact]
	public void APinchZoomsBetween1And36AndTheCameraPansWithinBoundsThatGrowWithTheZoom()
	{
		main.gameObject.AddComponent<camerapinchtozoom>();
		Scene.Frames();
		// Pinch(100) spreads the fingers from 200 to 400 pixels apart, and the size ends at 1, the
		// lower end named in the test.
		Pinch(100f);
		Assert.Equal(1f, main.orthographicSize);
		// Two fingers moving together do not pan; the finger left down pans on from where it is.
		Fingers(Finger(540f, 0f, TouchPhase.Began), Finger(740f, 0f, TouchPhase.Began));
		Fingers(Finger(640f, 100f, TouchPhase.Moved), Finger(840f, 100f, TouchPhase.Moved));
		Assert.Equal(0f, main.transform.position.x);
		Fingers(Finger(640f, 0f, TouchPhase.Ended), Finger(840f, 0f, TouchPhase.Moved));
		// Only the second finger is left, and its -100 pixel delta at size 1 moves the camera 100
		// / 360 ≈ 0.278 units the other way.
		Fingers(Finger(740f, -100f, TouchPhase.Moved));
		Assert.Equal(100f / 360f, main.transform.position.x, 4);
		Drag(new Vector2(1280f, 360f), new Vector2(0f, 360f));
		Drag(new Vector2(1280f, 360f), new Vector2(0f, 360f));
		// Two full-width drags at size 1 would move the camera 2 × 1280 / 360 ≈ 7.1 units, so the
		// asserted x is the bound at this zoom.
		Assert.Equal(2.6f * 1.76f, main.transform.position.x, 4);
		Pinch(-100f);
		Assert.Equal(3.6f, main.orthographicSize);
	}

	// Two fingers moving apart by twice `spread` pixels, or together when it is negative.
	static void Pinch(float spread)
	{
		Fingers(Finger(540f, 0f, TouchPhase.Began), Finger(740f, 0f, TouchPhase.Began));
		Fingers(Finger(540f - spread, -spread, TouchPhase.Moved), Finger(740f + spread, spread, TouchPhase.Moved));
	}

	// One frame with these touches.
	static void Fingers(params Touch[] touches)
	{
		EngineHost.Touches(touches);
		EngineHost.Frame();
	}

	static Touch Finger(float x, float dx, TouchPhase phase)
	{
		// The y position is fixed at 360 and only a horizontal delta is given; the delta is set by
		// hand, so it need not match the change in position between frames.
		return new Touch { position = new Vector2(x, 360f), deltaPosition = new Vector2(dx, 0f), phase = phase };
	}

	[Fact]
	public void TheMouseControllerPansWithinItsBoundsAndCameraStopHoldsTheZoomAndTapScripts()
	{
		CameraMouseController pan = main.gameObject.AddComponent<CameraMouseController>();
		main.gameObject.AddComponent<AudioSource>();
		ZoomInOut zoom = main.gameObject.AddComponent<ZoomInOut>();
		GameTapController taps = main.gameObject.AddComponent<GameTapController>();
		DoubleTapZoomIn doubleTap = main.gameObject.AddComponent<DoubleTapZoomIn>();
		taps.TapsAvail = 10;
		GameObject handle = Scene.Make("Handle", x: 2f, y: 2f);
		handle.AddComponent<Collider2D>();
		// A collider at (2, 2) whose CameraStop points at the main camera; touching it switches
		// the other camera scripts off.
		handle.AddComponent<CameraStop>().stopcam = main.gameObject;
		Scene.Frames();
		Drag(new Vector2(640f, 360f), new Vector2(0f, 0f));
		// A drag of -640 and -360 pixels at size 3.6 would move the camera 6.4 and 3.6 units, so
		// 2.49 and 2.59 are the bounds.
		Assert.Equal(new Vector3(2.49f, 2.59f, -10f), main.transform.position);
		pan.enabled = false;

		// The handle's screen point, so the touches below land on its collider.
		Vector2 at = main.WorldToScreenPoint(handle.transform.position);
		Scene.Touch(at, TouchPhase.Began);
		Assert.False(zoom.enabled || taps.enabled || doubleTap.enabled);
		Scene.Touch(at, TouchPhase.Ended);
		// The scripts stay off while the touch is down and come back when it ends.
		Assert.True(zoom.enabled && taps.enabled && doubleTap.enabled);
	}

	[Fact]
	public void MultiRezSetsSixteenByNineAndUIViewportFitsItsCameraBetweenTwoCorners()
	{
		// A 4:3 screen, so the 16:9 aspect asserted below comes from multiRez and not from the
		// screen.
		Screen.width = 1024;
		Screen.height = 768;
		main.orthographicSize = 5f;
		main.gameObject.AddComponent<multiRez>();
		Camera ui = Scene.Camera("UiCam");
		UIViewport viewport = ui.gameObject.AddComponent<UIViewport>();
		viewport.topLeft = Scene.Make("TopLeft", x: -4f, y: 2f).transform;
		viewport.bottomRight = Scene.Make("BottomRight", x: 4f, y: -3f).transform;
		Scene.Frames();
		Assert.Equal(16f / 9f, main.aspect);
		// These values place the corners within the main camera's 16:9 view of half-height 5: x =
		// (-4 + 8.89) / 17.78 = 0.275, width = 8 / 17.78 = 0.45, y = (-3 + 5) / 10 = 0.2, height =
		// 5 / 10 = 0.5.
		Assert.Equal(0.275f, ui.rect.x, 4);
		Assert.Equal(0.2f, ui.rect.y, 4);
		Assert.Equal(0.45f, ui.rect.width, 4);
		Assert.Equal(0.5f, ui.rect.height, 4);
		Assert.Equal(0.5f, ui.orthographicSize, 4);
	}
}
