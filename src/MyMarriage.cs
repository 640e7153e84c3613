/*
 * Holds the four marriage buttons in a singleton so that HideAll can hide all of them.
 */
using UnityEngine;

public class MyMarriage : MonoBehaviour {
	public static MyMarriage single;


	public ButtonAnnounceMarriage heartsBAM;
	public ButtonAnnounceMarriage diamondBAM;
	public ButtonAnnounceMarriage clumbBAM;
	public ButtonAnnounceMarriage spadesBAM;


	void Awake ()
	{
		single = this;
	}

	public static void HideAll ()
	{
		// All four fields must be assigned, and Awake must have run, before HideAll is called.
		var l = new ButtonAnnounceMarriage[]{single.heartsBAM, single.diamondBAM, single.clumbBAM, single.spadesBAM};
		foreach (var item in l)
		{
			item.Hide ();
		}
	}
}
