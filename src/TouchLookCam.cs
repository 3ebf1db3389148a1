using UnityEngine;

public class TouchLookCam : MonoBehaviour
{
	public float minTilt = -10;
	public float maxTilt = 60;
	float yaw;
	float tilt;

	/// <summary>
	/// Turns by x degrees around the up axis and tilts by y, the tilt kept within its limits.
	/// </summary>
	public void HandleRotationMovement(float x, float y)
	{
		yaw += x;
		tilt = Mathf.Clamp(tilt + y, minTilt, maxTilt);
		transform.eulerAngles = new Vector3(tilt, yaw, 0);
	}
}
