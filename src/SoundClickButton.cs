/*
 * Plays the shared click sound on mouse down or on press down.
 */
using UnityEngine;

public class SoundClickButton : MonoBehaviour {

	void OnMouseDown()
	{
		SoundClick.Play();
	}
	
	void OnPress(bool isPressed)
	{
		if(isPressed)
			SoundClick.Play();
	}
}
