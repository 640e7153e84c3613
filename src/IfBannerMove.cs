/*
 * At start, moves this object to a preset local position when the banner flag is set.
 */
using UnityEngine;

public class IfBannerMove : MonoBehaviour {

	public Vector3 localPositionIfBanner;

	void Start ()
	{
		Debug.Log ("TT " + StartParserScript.BANNER);
		if (StartParserScript.BANNER)
		{
			transform.localPosition = localPositionIfBanner;
		}
	}

}
