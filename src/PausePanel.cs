/*
 * Requests an interstitial ad from AdMediator each time the pause panel is enabled.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour
{
	
	void OnEnable()
	{
		AdMediator.showInterstitial();
	}

}
