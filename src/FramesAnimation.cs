using System;
using UnityEngine;

/// <summary>
/// Names its sprite prefix followed by each frame number in turn, one frame every frameTime seconds.
/// </summary>
public class FramesAnimation : MonoBehaviour
{
	public string prefix;
	public int frameCount;
	public float frameTime = 0.1f;
	int frame;
	int step;
	float time;
	Action onFinished;

	public void play(bool forward, Action finished)
	{
		step = forward ? 1 : -1;
		frame = forward ? 0 : frameCount - 1;
		time = 0;
		onFinished = finished;
		show();
	}

	void Update()
	{
		if (step != 0 && (time += Time.deltaTime) >= frameTime)
		{
			time -= frameTime;
			frame += step;
			show();
		}
	}

	void show()
	{
		if (frame < 0 || frame >= frameCount)
		{
			step = 0;
			onFinished();
		}
		else
		{
			GetComponent<UISprite>().spriteName = prefix + frame;
		}
	}
}
