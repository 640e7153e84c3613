/*
 * The singleton pause menu. Setting isPause saves PlayerPrefs, sets the animator flag, and sets
 * time scale to 0 for paused or 1 for running.
 */
using UnityEngine;


public class MenuPause : MonoBehaviour {
	const string isPause_animKeyBool = "isPause";
	Animator animatorMy;


	public static MenuPause single = null;
	static bool _ispause;
	public static bool isPause
	{
		get
		{
			return _ispause;
		}
		set
		{

			PlayerPrefs.Save ();
			
			_ispause = value;
			// This needs single to be assigned, which Awake does before it resets isPause to
			// false.
			single.animatorMy.SetBool (isPause_animKeyBool, _ispause);
			Time.timeScale = ((_ispause) ? 0:1);
		}
	}

	void Awake ()
	{
		single = this;
		animatorMy = GetComponent<Animator> ();
		isPause = false;
	}



	public static void SwitchPause ()
	{
		isPause = ! isPause;
	}
}
