/*
 * Two coroutines each fill the static fields of one holder from its JSON config through
 * TypeJsonReader and record in _loaded whether the read worked. When printDebug is set, they log
 * the values read. Neither yields, so each one finishes in its first step.
 */
using UnityEngine;
using System.Collections;
using DraviRa;

/// <summary>
/// Fills MProjectInfo and MBuildParams from the config files.
/// </summary>
public class MParseJsonConfig : MonoBehaviour {

	public bool printDebug = true;

	public IEnumerator CoroutineOpenProjectInfo()
	{
		MProjectInfo._loaded = TypeJsonReader.Fill(TypeJson.ProjectInfo, typeof(MProjectInfo));
		if (printDebug)
		{
			Debug.Log("ProjectInfo: languages " + string.Join(", ", MProjectInfo.availableLanguages) + ", orientation " + MProjectInfo.orientation);
		}
		yield break;
	}

	public IEnumerator CoroutineOpenBuildParams()
	{
		MBuildParams._loaded = TypeJsonReader.Fill(TypeJson.BuildParams, typeof(MBuildParams));
		if (printDebug)
		{
			Debug.Log("BuildParams: languages " + string.Join(", ", MBuildParams.language) + ", payment " + MBuildParams.payment + ", banner " + MBuildParams.hasBanner);
		}
		yield break;
	}
}
