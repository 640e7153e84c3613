/*
 * Holds the start scene until two asynchronous signals have both arrived, in either order: custom
 * code initialisation and the end of parsing. Each callback sets its own flag and calls
 * TryShowStatus, which goes on only once both flags are set. Parsing supplies the banner and test
 * flags and the language list that is handed to WordsSelectLanguage. After that, either loading
 * texts are shown on label until AlraTec signals the end, or the next scene loads after one
 * second.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Linq;
using CustomCode;
using DraviRa;
using AlraTec;

public class StartParser : MonoBehaviour {
	private const string BUILD_TYPE_TEST = "test";
	
	public GameObject loading_gameObject;
	public UILabel label;
	
	private bool customoCodeIsInitialized;
	private bool parsingIsFinished;

	/// <summary>
	/// Both flags stay true until OnParsingFinished overwrites them.
	/// </summary>
	private static bool _banner = true;
	public static bool banner{private set{_banner = value;} get{return _banner;}}

	private static bool _isTest = true;
	public static bool isTest{private set{_isTest = value;} get{return _isTest;}}



	
	// Use this for initialization
	void Start () {
		CustomResourcesManager.isInitPlugin(OnCustomCodeInitialized);
		
		RallaRex.isParseEnd(OnParsingFinished);
	}
	
	void OnCustomCodeInitialized()
	{
		customoCodeIsInitialized = true;
		
		TryShowStatus();
	}
	
	void OnParsingFinished()
	{
		MineDex projectInfo = RallaRex.GetMineDex();
		PelraLia buildParams = RallaRex.GetPelraLia();
		
		banner = buildParams.hasBanner;
		isTest = buildParams.build_type.Equals(BUILD_TYPE_TEST);
		
		// Intersect keeps the project list's order and drops duplicates. For example,
		// {"EN","RU","DE"} with {"RU","EN"} gives {"EN","RU"}, so EN becomes the fallback when the
		// device language is not in the list.
		string[] languages = projectInfo.availableLanguages.Intersect(buildParams.language).ToArray();
		WordsSelectLanguage.SetWords(languages);

		parsingIsFinished = true;
		
		TryShowStatus();
	}
	
	
	void TryShowStatus()
	{
		if(customoCodeIsInitialized && parsingIsFinished)
		{
			bool showStartPopup = AlraTec.AlraTec.isShowStartPopup();
			if(showStartPopup)
			{
				StartShowStatus();
			}
			else
			{
				EndStartScene();
			}
		}
	}
	
	
	void StartShowStatus() 
	{
		AlraTec.AlraTec.ChangeStatus += ChangeStatus;
		AlraTec.AlraTec.EndShowStatus += EndShowStatus;
		AlraTec.AlraTec.SetStatus(new string[]{"Loading", "Loading ...", "Please wait a second...", "Loading sound design...", "Loading, please wait...", "Final initialization..."}, false);
		
		if(loading_gameObject != null)
		{
			loading_gameObject.SetActive(true);
		}
	}
	
	void ChangeStatus(string statusText, float speed)
	{
		label.text = statusText;
	}
	
	void EndShowStatus()
	{
		EndStartScene();
	}
	
	//start game
	void EndStartScene()
	{
		StartCoroutine(nextScene());
	}
	
	IEnumerator nextScene()
	{
		yield return new WaitForSeconds(1f);
		
		// Loads the scene that follows this one in build index order.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
