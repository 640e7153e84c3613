/*
 * Runs the Start scene under several LANG values and checks the loading statuses, the spinner, the
 * text language and the move to level 1; the last test attaches the start component by hand in
 * another scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void GermanLocaleGivesGermanTextsAndTheMenuAfterTheStatuses()
	{
		Play.Open("Start", "de_DE.UTF-8");
		var seen = new List<string>();
		bool turned = false;
		// Samples every 0.1 s until level 0 is left, at most 60 times.
		for (int frame = 0; frame < 60 && Application.loadedLevel == 0; frame++)
		{
			if (!seen.Contains(Play.Text("Status")))
			{
				seen.Add(Play.Text("Status"));
			}
			GameObject loading = GameObject.Find("Loading");
			// Records whether the Loading object was ever rotated.
			turned |= loading != null && loading.transform.eulerAngles.z != 0;
			Host.Run(0.1f);
		}
		Assert.Equal(new string[]{"", "Loading", "Loading ...", "Please wait a second...", "Loading sound design...", "Loading, please wait...", "Final initialization..."}, seen);
		Assert.True(turned);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("Einstellungen", Words.Settings);
		Assert.True(StartParser.banner);
		Assert.False(StartParser.isTest);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void UnsupportedDeviceLanguageFallsBackToTheFirstCommonLanguage()
	{
		Play.Open("Start", "ko_KR.UTF-8");
		Host.Run(5);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("Настройки", Words.Settings);
	}

	[Fact]
	public void WithoutTheStartPopupTheMenuLoadsAtOnce()
	{
		Play.Open("Start");
		// Switched off only for this run and restored at once, since tests run one after another
		// and share this static.
		AlraTec.AlraTec.showStartPopup = false;
		Host.Run(1.5f);
		AlraTec.AlraTec.showStartPopup = true;
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OlderStartComponentFillsBuildParamsAndSetsTheTexts()
	{
		Play.Open("Info", "de_DE.UTF-8");
		// Russian is set first so German settings text later shows the component relocalized from
		// LANG.
		Words.SetLocalization("RU");
		var go = new GameObject("Start");
		go.AddComponent<Words>();
		go.AddComponent<StartParserScript>().afterGoToNextScene = false;
		Host.Run(0.5f);
		Assert.True(MBuildParams._loaded);
		Assert.Contains("DE", MBuildParams.language);
		Assert.Equal("Free", MBuildParams.payment);
		Assert.Equal("Einstellungen", Words.Settings);
		Assert.Equal(4, Application.loadedLevel);
	}
}
