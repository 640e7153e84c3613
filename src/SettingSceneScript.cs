/*
 * Puts the settings title from Words into its label when the scene wakes.
 */
using UnityEngine;

public class SettingSceneScript : MonoBehaviour {

	public UILabel settings_label;

	void Awake()
	{
		settings_label.text = Words.Settings;
	}
}
