using UnityEngine;

/// <summary>
/// Instance is the T that last woke in the scene, else a new object holding one.
/// </summary>
public class CustomUnitySingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject().AddComponent<T>();
			}
			return instance;
		}
	}

	protected virtual void Awake()
	{
		instance = this as T;
	}
}
