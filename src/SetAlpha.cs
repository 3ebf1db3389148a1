/*
 * Applies alpha to the UIWidget on Awake and, if onEnable is set, again on each enable, then calls
 * mPlay(true) on any UITweener present.
 */
using UnityEngine;

public class SetAlpha : MonoBehaviour {
	[Range(0,1)] public float alpha;
	public bool onEnable;
	void Awake () {
		gameObject.GetComponent<UIWidget>().alpha = alpha;
	}

	void OnEnable () {
		if(onEnable){
			gameObject.GetComponent<UIWidget>().alpha = alpha;
		if(GetComponent<UITweener>()){
			GetComponent<UITweener>().mPlay(true);
		}
		}
	}

}
