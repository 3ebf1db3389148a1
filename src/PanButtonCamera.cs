/*
 * Drags on this widget rotate the touchLookCam and build up speedX/speedY. After release those
 * speeds keep turning it and decay by speedDamp every fixed step.
 */
using UnityEngine;

public class PanButtonCamera : MonoBehaviour {
	public float sensitivity = 0.02f;
	public float speedDefault = 0.1f;
	[Range(0,1)]public float speedDamp = 0.96f;
	public float speedMultiply = 0.03f;
	bool isPressed;
	UICamera.MouseOrTouch currentTouch;
	Vector2 touchPosition;
	float speedX;
	float speedY;
	// Use this for initialization
	void Start () {
	
	}
	void OnPress( bool isDown )
	{
		isPressed = isDown;
		if (isDown)
		{
			currentTouch = UICamera.currentTouch;
			touchPosition = currentTouch.pos;
		}
	}
	
	void FixedUpdate ()
	{
		// Decay also runs while pressed; with 0.96, speed falls to about 44% after 20 steps
		// (0.96^20 ≈ 0.442).
		speedX *= speedDamp;
		speedY *= speedDamp;
		if (isPressed)
		{
			CustomUnitySingleton<CameraManager>.Instance.touchLookCam.HandleRotationMovement(sensitivity * (currentTouch.pos.x - touchPosition.x),
			                                                                                       sensitivity * (currentTouch.pos.y - touchPosition.y));
			speedX += (currentTouch.pos.x - touchPosition.x);
			speedY += (currentTouch.pos.y - touchPosition.y);

			// Resets the reference point so the next step measures only new movement.
			touchPosition = currentTouch.pos;
		}
		else
		{
			CustomUnitySingleton<CameraManager>.Instance.touchLookCam.HandleRotationMovement( sensitivity * speedX * speedMultiply,
			                                              sensitivity * speedY * speedMultiply);
		}
		
	}
}
