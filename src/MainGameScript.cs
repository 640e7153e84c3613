/*
 * In the game scene, Escape returns to the Menu scene once the game is over; otherwise it toggles
 * the pause menu.
 */
using UnityEngine;

public class MainGameScript : MonoBehaviour {

	bool _pause;
	public bool Pause
	{
		get
		{
			return _pause;
		}
	}

	public UILabel pause_label;

	void Start ()
	{
		pause_label.text = Words.pause;
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if (Game1000.single.gameover)
			{
				Application.LoadLevel ("Menu");
			}
			else
			{
				MenuPause.SwitchPause ();
			}
		}
	}
}
