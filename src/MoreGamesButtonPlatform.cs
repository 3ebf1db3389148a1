using UnityEngine;

/// <summary>
/// Holds store links per platform; clicking the button currently does nothing.
/// </summary>
public class MoreGamesButtonPlatform : MonoBehaviour {

	public string GooglePlayUrl = "https://play.example/store/apps/developer?id=SampleStudio";
	public string AmazonUrl = "http://apps.example/s?_encoding=UTF8&field-brandtextbin=SampleStudio";
	public string iTunesUrl = "https://itunes.example/us/artist/samplestudio/id000000000";


	void Start () {
	}
	
	void OnClick()
	    {
		
	}
}
