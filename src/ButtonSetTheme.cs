/*
 * A button that chooses between the two themes. It labels itself for its theme. On click it stores
 * that theme in PlayerPrefs and calls MusicFonMy.ChangeMusic. The static GetTheme reads the stored
 * theme back.
 */
using UnityEngine;

public class ButtonSetTheme : MonoBehaviour {

	public enum ThemeType
	{
		Christmas,
		Original
	}

	public ThemeType theme;


	const string theme_prefKey = "theme_sf";

	void Awake ()
	{
		if (theme == ThemeType.Christmas)
		{
			GetComponentInChildren<UILabel>().text = Words.ChrismasTheme;
		}
		else
		{
			GetComponentInChildren<UILabel>().text = Words.OriginalTheme;
		}


	}

	void OnClick ()
	{
		SetTheme (theme);
		MusicFonMy.ChangeMusic ();
	}

	public static ThemeType GetTheme ()
	{
		// A missing key or any other stored string falls back to Original.
		if (PlayerPrefs.GetString (theme_prefKey, ThemeType.Original.ToString ()) == ThemeType.Christmas.ToString ())
		{
			return ThemeType.Christmas;
		}
		else
		{
			return ThemeType.Original;
		}
	}

	void SetTheme (ThemeType themeN)
	{
		if (themeN == ThemeType.Christmas)
		{
			PlayerPrefs.SetString (theme_prefKey, ThemeType.Christmas.ToString ());
		}
		else
		{
			PlayerPrefs.SetString (theme_prefKey, ThemeType.Original.ToString ());
		}
	}
}
