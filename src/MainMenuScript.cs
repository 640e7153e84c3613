/*
 * Quits the application when the configured key, Escape by default, is pressed.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	public KeyCode keyForExit = KeyCode.Escape;

	void Update ()
	{
		if (Input.GetKeyDown (keyForExit))
		{
			Application.Quit ();
			Debug.Log ("Application.Quit ();");
		}
	}



}
