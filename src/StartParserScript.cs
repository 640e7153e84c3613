/*
 * Loads project info and then build parameters with a fresh MParseJsonConfig, sets the text
 * language from the result, and opens the next scene in build order when afterGoToNextScene is
 * set.
 */
using UnityEngine;
using System.Collections;

public class StartParserScript : MonoBehaviour {

	public bool afterGoToNextScene = true;
	
	private const string languages_prefKey = "languages_prefKey";
	private const string payment_prefKey = "payment_prefKey";
	private const string unlock_prefKey = "unlock_prefKey";
	
	public static bool BANNER
	{
		get
		{
			return StartParser.banner;
		}
	}
	
	
	void Start ()
	{
		MParseJsonConfig parser = new GameObject().AddComponent<MParseJsonConfig>();


		parser.printDebug = false;


		StartCoroutine(wait(parser));
	}
	
	
	//start parser;
	System.Collections.IEnumerator wait(MParseJsonConfig p)
	{
		// Each step is awaited, so the build params are read only after the project info finishes.
		yield return StartCoroutine(p.CoroutineOpenProjectInfo());
		yield return StartCoroutine(p.CoroutineOpenBuildParams());
		
		AfterLoadMBuildParams();
	}
	
	private void AfterLoadMBuildParams()
	{
		Words.SetWords(MBuildParams.language);
		

		
		// Loads build index plus one, so this scene must not be the last one in the build.
		if(afterGoToNextScene) 
			Application.LoadLevel(Application.loadedLevel + 1);
	}
}
