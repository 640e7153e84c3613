/*
 * Drives a label's Animator bool to show or hide it, and Show takes effect only after a
 * half-second wait.
 */
using UnityEngine;
using System.Collections;

public class YouTurnScript : MonoBehaviour {
		private const string show_animKeyBool = "show";
		
		public static YouTurnScript single;
		
	Animator animatorMy;
		UILabel labelMy;



	// Use this for initialization
		void Awake () {
		single = this;
		
		labelMy = GetComponent<UILabel>();
				animatorMy = GetComponent<Animator>();
				// Copied once in Awake, so Words must already hold the chosen language; later
				// localization changes do not reach this label.
				labelMy.text = Words.Your_move;
		}





		public static void Show(){
				// A Hide during the 0.5 s delay stops it.
				single.StartCoroutine(single.ShowDelay(0.5f));
		}


		IEnumerator ShowDelay(float sec)
		{
				yield return new WaitForSeconds(sec);

				single.animatorMy.SetBool(show_animKeyBool, true);

		}




		public static void Hide(){
		single.StopAllCoroutines();
		single.animatorMy.SetBool(show_animKeyBool, false);
		}
}
