using UnityEngine;

public class RotateCamera : MonoBehaviour
{
	public Transform target;
	public float distance = 5;
	public float lowHeight = 0.5f;
	public float highHeight = 3;
	float angle;
	float height;

	/// <summary>
	/// Orbits the target by x degrees; y moves it by that share of the way from lowHeight to highHeight.
	/// </summary>
	public void move(float x, float y)
	{
		angle += x;
		height = Mathf.Clamp(height + y, 0, 1);
		transform.position = target.position + new Vector3(Mathf.Sin(angle * Mathf.Deg2Rad), 0, Mathf.Cos(angle * Mathf.Deg2Rad)) * distance + Vector3.up * (lowHeight + (highHeight - lowHeight) * height);
		transform.eulerAngles = new Vector3(0, angle + 180, 0);
	}
}
