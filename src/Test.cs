/*
 * Starts the project-info and build-params coroutines side by side without waiting, and maps a pay
 * type to whether banners show.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
	void Awake ()
	{
		MParseJsonConfig parser = new GameObject().AddComponent<MParseJsonConfig>();
		
		
		parser.printDebug = false;
		
		
		StartCoroutine(parser.CoroutineOpenProjectInfo());
		StartCoroutine(parser.CoroutineOpenBuildParams());
	}
	
	public bool hasBanner(string payType)
	{
		if(payType.Equals("Paid"))
		{
			return false;
		}
		else
		{
			return true;
		}
	}
}
