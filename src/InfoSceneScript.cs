/*
 * Fills the rules screen's title and body labels from Words.
 */
using UnityEngine;

public class InfoSceneScript : MonoBehaviour {

	public UILabel label_main;
	public UILabel allInfo_label;

	void Awake ()
	{
		label_main.text = Words.Rules_of_the_game;
		allInfo_label.text = Words.info;
	}
}
