using System;
using UnityEngine;

public class TransitionManager : CustomUnitySingletonPersistent<TransitionManager>
{
	/// <summary>
	/// Loads the scene, then calls onLoaded where one is given.
	/// </summary>
	public void navigateToScene(string sceneName, Action onLoaded)
	{
		Application.LoadLevel(sceneName);
		onLoaded?.Invoke();
	}
}
