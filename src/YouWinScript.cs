/*
 * Shows an end-of-game text through an Animator trigger. EndGame clears saved game and score, then
 * loads nextLevel, which defaults to Menu.
 */
using UnityEngine;

public class YouWinScript : MonoBehaviour {
		const string show_animKeyTrigger = "show";
		static public YouWinScript single;
	public string nextLevel = "Menu";

	void Awake(){
			single = this;
	}

		public static void Show(string textN){
		single.GetComponent<UILabel>().text = textN;
				single.GetComponent<Animator>().SetTrigger(show_animKeyTrigger);
		}
	
	public void EndGame(){
				SaveGame1000.ClearSaves ();
				SaveGame1000.ClearScore();
		Application.LoadLevel(nextLevel);
	}
}
