/*
 * Holds the parking progress bar, timer label and countdown object, and hides the countdown on
 * each enable.
 */
using UnityEngine;

public class ParkingBar : MonoBehaviour
{

	public GameObject countDownObject;
	public UIProgressBar progressBar;
	public UILabel timerLabel;

	void OnEnable()
	{
		countDownObject.SetActive(false);
	}
}
