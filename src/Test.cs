using UnityEngine;

public class Test : MonoBehaviour
{
	void Awake ()
	{
		MParseJsonConfig cop = new GameObject().AddComponent<MParseJsonConfig>();
		
		
		cop.printDebug = false;
		
		
		// Both coroutines start together here, unlike StartParserScript, which waits for the first
		// to finish.
		StartCoroutine(cop.CoroutineOpenProjectInfo());
		StartCoroutine(cop.CoroutineOpenBuildParams());
	}
	
	public bool hasBanner(string payType)
	{
		// Only the exact string "Paid" returns false, and a null payType throws.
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
