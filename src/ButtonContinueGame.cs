using UnityEngine;

public class ButtonContinueGame : MonoBehaviour {

	/// <summary>
	/// Shown only when both a saved game and saved scores exist.
	/// </summary>
	void Start ()
	{
		if (SaveGame1000.HasSaves () && SaveGame1000.HasScores ())
		{
			
		}
		else
		{
			gameObject.SetActive (false);	
		}
	}

	/// <summary>
	/// The Game scene restores the saved game.
	/// </summary>
	void OnClick ()
	{
		Application.LoadLevel ("Game");
	}

}
