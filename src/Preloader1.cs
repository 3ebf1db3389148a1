/*
 * Plays the logo tween and loads "GameScene" through the persistent TransitionManager when it
 * completes.
 */
using UnityEngine;

public class Preloader1 : MonoBehaviour
{
	
	public GameObject logo;

	void Start()
	{
		logo.playTween(true, (a)=>{
			CustomUnitySingletonPersistent<TransitionManager>.Instance.navigateToScene("GameScene", null);
		});
	}
}
