/*
 * Moves the attached camera's viewport left edge with the screen's aspect ratio, and recomputes it
 * whenever Update sees the resolution change.
 */
using UnityEngine;

public class ArmorCameraAdjuster : MonoBehaviour {

	private float screenResX;
	private float screenResY;
	private float aspectRatio;
	private Camera myCamera;
	private Rect camRect;

	void Awake() {
		myCamera = GetComponent<Camera>();
		camRect = myCamera.rect;

		CalculateCameraScreen();
	}

	void CalculateCameraScreen() {
		screenResX = Screen.width;
		screenResY = Screen.height;
		aspectRatio = screenResX/screenResY;

		// An aspect of 1.333 gives 0.77 and 1.777 gives 0.58; Lerp clamps any aspect outside that
		// range.
		camRect.x = Mathf.Lerp(0.77f, 0.58f, (aspectRatio - 1.333f)/(1.777f-1.333f));
		
		myCamera.rect = camRect;
	}

	void Update() {
		if(screenResX != Screen.width || screenResY != Screen.height) {
			CalculateCameraScreen();
		}
	}
}
