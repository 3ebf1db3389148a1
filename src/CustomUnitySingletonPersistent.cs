/*
 * Singleton base whose Awake records the instance, then calls DontDestroyOnLoad.
 */
using UnityEngine;

public class CustomUnitySingletonPersistent<T> : CustomUnitySingleton<T> where T : MonoBehaviour
{
	protected override void Awake()
	{
		base.Awake();
		DontDestroyOnLoad(gameObject);
	}
}
