// Stand-in for the NGUI interface kit: the members the scripts call; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
	public Vector2 localSize;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget { }

public class UIProgressBar : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	public static MouseOrTouch currentTouch;
}

public class EventDelegate
{
	public delegate void Callback();
}

/// <summary>
/// Once played, Update moves tweenFactor to 1 (or 0) over duration seconds, then calls the finished callback.
/// </summary>
public class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float tweenFactor;
	EventDelegate.Callback finished;
	float direction;

	public void SetOnFinished(EventDelegate.Callback del)
	{
		finished = del;
	}

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
	}

	void Update()
	{
		if (direction == 0) return;
		tweenFactor = Mathf.Clamp(tweenFactor + direction * Time.deltaTime / duration, 0, 1);
		if (tweenFactor == (direction > 0 ? 1 : 0))
		{
			direction = 0;
			finished?.Invoke();
		}
	}
}
