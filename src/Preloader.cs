/*
 * Plays a frame animation, then a tween on the same object, and only after the tween completes
 * loads "GameScene".
 */
using UnityEngine;

public class Preloader : MonoBehaviour
{

	public GameObject animationObject;

	void Start()
	{
		animationObject.GetComponent<FramesAnimation>().play(true,()=>{
			animationObject.playTween(true, (a)=>{
				CustomUnitySingletonPersistent<TransitionManager>.Instance.navigateToScene("GameScene", null);
			});
		});
	}
}
