/*
 * Drags move the RotateCamera; when released it keeps spinning at defaultSpeed.x plus decaying
 * momentum in the last drag direction, with a slow vertical sway. mTime grows 0.01 per frame, so
 * sway speed depends on frame rate.
 */
using UnityEngine;

public class RotateCameraButton : MonoBehaviour
{
	public RotateCamera cam;
	public Vector2 sensitivity = new Vector2(0.08f, 0.005f);
	public float speedDefault = 0.1f;
	[Range(0,1)]public float speedDamp = 0.96f;
	public float speedMultiply = 0.03f;
	public Vector2 defaultSpeed = new Vector2(0.1f, 0.002f);
	float directionSpin = 1;
	bool isPressed;
	UICamera.MouseOrTouch currentTouch;
	Vector2 touchPosition;
	float speedX;
	float speedY;
	float mTime = 0;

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
	
	// Update is called once per frame
	void Update () {
		mTime += 0.01f;
		speedX *= speedDamp;
		speedY *= speedDamp;


		if (isPressed)
		{
			cam.move(sensitivity.x * (currentTouch.pos.x - touchPosition.x),
			         sensitivity.y * (currentTouch.pos.y - touchPosition.y));

			// Absolute value, since the direction is kept separately in directionSpin.
			speedX += Mathf.Abs(currentTouch.pos.x - touchPosition.x);
			speedY += (currentTouch.pos.y - touchPosition.y);

			// Only moves over 0.1 pixels change direction, so a still finger keeps the last one.
			if(Mathf.Abs(currentTouch.pos.x - touchPosition.x) > 0.1f)
			{
				directionSpin = Mathf.Sign(currentTouch.pos.x - touchPosition.x);
			}
			touchPosition = currentTouch.pos;
		}
		else
		{
			// With speedX 100, sensitivity.x 0.08 and multiply 0.03: 0.1 + 0.24 = 0.34, times
			// directionSpin.
			cam.move((defaultSpeed.x + sensitivity.x * speedX * speedMultiply) * directionSpin,
			         defaultSpeed.y * Mathf.Sin(mTime * 0.4f) * Mathf.Cos(mTime * 0.3f +1f) + sensitivity.y * speedY * speedMultiply);
		}
	}
}
