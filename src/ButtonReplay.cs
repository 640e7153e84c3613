/*
 * Clears the saved game and score, then reloads a scene; the value "this" means the scene already
 * loaded.
 */
using UnityEngine;

public class ButtonReplay : MonoBehaviour {

	public string sceneName = "this";

	void OnClick ()
	{
		Replay ();
	}

	public void Replay ()
	{
		SaveGame1000.ClearSaves ();
		SaveGame1000.ClearScore ();
		if (sceneName == "this")
		{

			Application.LoadLevel (Application.loadedLevel);
		}
		else
		{
			Application.LoadLevel (sceneName);
		}
	}
}
