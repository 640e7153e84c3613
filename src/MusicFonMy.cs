using UnityEngine;

/// <summary>
/// The background music of the theme. One instance is kept across scenes, as SoundClick keeps
/// its own.
/// </summary>
public class MusicFonMy : MonoBehaviour {

	public AudioClip christmasMusic;
	public AudioClip originalMusic;

	static MusicFonMy one = null;

	void Awake ()
	{
		if (one == null)
		{
			one = this;
			DontDestroyOnLoad (one);
			ChangeMusic ();
		}
		else
		{
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Loops the clip of the theme now saved, muted as the click sound is.
	/// </summary>
	public static void ChangeMusic ()
	{
		AudioSource source = one.GetComponent<AudioSource> ();
		source.clip = ButtonSetTheme.GetTheme () == ButtonSetTheme.ThemeType.Christmas ? one.christmasMusic : one.originalMusic;
		source.loop = true;
		source.mute = SoundClick.Mute;
		source.Play ();
	}
}
