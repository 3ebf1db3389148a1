/*
 * Singleton holding a TouchLookCam, reached through CustomUnitySingleton's Instance.
 */
using UnityEngine;

public class CameraManager : CustomUnitySingleton<CameraManager>
{
	public TouchLookCam touchLookCam;
}
