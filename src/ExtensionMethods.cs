using System;
using UnityEngine;

public static class ExtensionMethods
{
	public static void setEulerZ(this Transform transform, float z)
	{
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, z);
	}

	public static void setLocalPositionX(this Transform transform, float x)
	{
		transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
	}

	public static void setLocalPositionY(this Transform transform, float y)
	{
		transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
	}

	/// <summary>
	/// Restarts the tween from its start in that direction.
	/// </summary>
	public static void mPlay(this UITweener tween, bool forward)
	{
		tween.tweenFactor = forward ? 0 : 1;
		tween.Play(forward);
	}

	/// <summary>
	/// Restarts the object's tween and calls onFinished with it when it ends.
	/// </summary>
	public static void playTween(this GameObject gameObject, bool forward, Action<UITweener> onFinished)
	{
		UITweener tween = gameObject.GetComponent<UITweener>();
		tween.SetOnFinished(() => onFinished(tween));
		tween.mPlay(forward);
	}
}
