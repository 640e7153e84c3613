/*
 * Hides this object's sprite at start, then disables this script.
 */
using UnityEngine;

public class HideOnStart : MonoBehaviour {
	
	void Start ()
	{
		GetComponent<SpriteRenderer>().enabled = false;
		enabled = false;
	}

}
