/*
 * Keeps one click-sound player alive across scenes and stores its mute and volume settings in
 * PlayerPrefs. Static Play, Mute and Volume all act on the surviving instance, so one must exist
 * before they are used.
 */
using UnityEngine;

public class SoundClick : MonoBehaviour 
{
	public SoundClick()
	{
		
	}
	
	
    private const string playerPrefsKeyMute = "SoundMute";
    private const string playerPrefsKeyVolume = "SoundVolume";

    public static bool Mute
    {
        get
        {
            // Stored as 1 for muted and 0 otherwise; reading never touches the AudioSource.
            return PlayerPrefs.GetInt(playerPrefsKeyMute, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(playerPrefsKeyMute, value ? 1 : 0);
            one.GetComponent<AudioSource>().mute = value;
        }
    }

    public static float Volume
    {
        get
        {
            // Reads the live AudioSource, not PlayerPrefs.
            return one.GetComponent<AudioSource>().volume;
        }
        set
        {
			// Clamps to 0..1; for example 1.5 is saved and applied as 1.
			if(value < 0) value = 0; else if(value > 1) value = 1;

            PlayerPrefs.SetFloat(playerPrefsKeyVolume, value);
            one.GetComponent<AudioSource>().volume = value;
        }
    }

    private static SoundClick one = null;

    public static void Play()
    {
        one.GetComponent<AudioSource>().PlayOneShot(one.GetComponent<AudioSource>().clip);
    }



    void Awake()
    {
        if (one == null)
        {
            one = this;
            DontDestroyOnLoad(one);
        }
        else
        {
            // A later duplicate destroys itself, yet the lines below still reapply the stored
            // settings to the surviving instance.
            Destroy(this.gameObject);
        }

        Volume = PlayerPrefs.GetFloat(playerPrefsKeyVolume, 1f);
        Mute = PlayerPrefs.GetInt(playerPrefsKeyMute, 0) == 1;
    }
}
