/*
 * Shows one skin at a time and names its sprite from that skin's prefix plus the given index.
 */
using UnityEngine;

public class PackButton : MonoBehaviour
{
	public GameObject[] skins;
	public UISprite[] sprites;
	public string[] prefix;
	int old = -1;

	void Awake()
	{
		for (int i = 0; i < skins.Length; i++)
		{
			skins[i].SetActive(false);
		}
	}
	public void setInstance(int i, int index)
	{
		if (old != -1)
		{
			skins[old].SetActive(false);
		}
		// Remembers the visible skin so the next call hides it; -1 means none shown yet.
		old = i;
		skins[i].SetActive(true);
		if (sprites[i] != null)
		{
			sprites[i].spriteName = prefix[i] + index;
		}
	}
}
