using UnityEngine;

/// <summary>
/// Holds store links per platform; a click opens the link of the store the game runs under.
/// </summary>
public class MoreGamesButtonPlatform : MonoBehaviour {

	public string GooglePlayUrl = "https://play.example/store/apps/developer?id=SampleStudio";
	public string AmazonUrl = "http://apps.example/s?_encoding=UTF8&field-brandtextbin=SampleStudio";
	public string iTunesUrl = "https://itunes.example/us/artist/samplestudio/id000000000";


	void Start () {
	}
	
	void OnClick()
	    {
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL(iTunesUrl);
		}
		else if (Application.installerName == "com.amazon.venezia")
		{
			Application.OpenURL(AmazonUrl);
		}
		else
		{
			Application.OpenURL(GooglePlayUrl);
		}
	}
}
