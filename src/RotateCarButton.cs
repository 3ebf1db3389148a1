/*
 * Dragging spins carTransform around the world up axis; after release it keeps turning by
 * speedDefault plus momentum that decays by speedDamp each fixed step.
 */
using UnityEngine;

public class RotateCarButton : MonoBehaviour
{
	public Transform carTransform;
	public float sensitivity = 0.1f;
	public float speedDefault = 0.6f;
	[Range(0,1)]public float speedDamp = 0.96f;
	public float speedMultiply = 0.03f;
	bool isPressed;
	UICamera.MouseOrTouch currentTouch;
	Vector2 touchPosition;
	float speed;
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
	
	void FixedUpdate () {
		speed *= speedDamp;
		if (isPressed)
		{
			// The negated sign makes the car turn opposite to the drag's sign.
			carTransform.Rotate(Vector3.up, -sensitivity * (currentTouch.pos.x - touchPosition.x));
			speed += (currentTouch.pos.x - touchPosition.x);
			touchPosition = currentTouch.pos;
		}
		else
		{
			// Idle spin; with speed 0 this is a steady −0.6 degrees per fixed step.
			carTransform.Rotate(Vector3.up, -speedDefault  - speed * speedMultiply);
		}
		
	}
}
