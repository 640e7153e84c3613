/*
 * Chooses a language code for the build and applies it through the static Words.SetLocalization,
 * so it works even with no Words component in the scene. Awake stores the instance and maps the
 * device language. SetWords, called by StartParser once parsing ends, prefers the device code when
 * the supplied list contains it and otherwise takes the list's first entry.
 */
using System;
using UnityEngine;

public class WordsSelectLanguage : MonoBehaviour {
		private const string MULTI = "MULTI";

		/// <summary>
		/// Private, so callers reach it only through SetWords; it stays null until Awake runs.
		/// </summary>
		static WordsSelectLanguage single;
		SystemLanguage deviceLanguage;
		string deviceLocalization = "undefined";






		
	void Awake(){
			single = this;
			deviceLanguage = Application.systemLanguage;
			deviceLocalization = ConvertToLocalizationFronLanguage(deviceLanguage);
	}
	
	public static void SetWords(string[] supportedLanguage){
				if (single == null) {
						Debug.LogError("Add a script \"WordsSelectLanguage.cs\" in start scene!");
						return;
				}
		
				single._SetWords(supportedLanguage);
		}
	
	/// <summary>
	/// For example, a French device gives "FR": with {"EN","FR"} the result is "FR", with {"RU"} it
	/// is "RU", and an empty list leaves the Words strings unchanged.
	/// </summary>
	void _SetWords(String[] supportedLanguage){
				//определи, какой язык можно использовать из списка языков от сервера
				if (BuildSupportLocalization(deviceLocalization, supportedLanguage)) {
						//устанавливаем язык устройства
					Words.SetLocalization(deviceLocalization);
				} else {
						//если язык устройства не поддерживается, стави первый доступный язык
						if (supportedLanguage.Length > 0) {
						Words.SetLocalization (supportedLanguage [0]);
						}
				}
		}
		
		
		
		
		
		
		bool BuildSupportLocalization(String nLocalization, String[] nSupportedLocalization){
				foreach (String nStr in nSupportedLocalization) {
						if (nLocalization == nStr) {
								return true;
						}
				}
				return false;
		}
		
		
		

		
		String ConvertToLocalizationFronLanguage(SystemLanguage sLanguage){
				switch (sLanguage) {
				case SystemLanguage.English:			return "EN";
				case SystemLanguage.German:				return "DE";
				case SystemLanguage.Italian:			return "IT";
				case SystemLanguage.Spanish:			return "ES";
				case SystemLanguage.Portuguese:			return "PT";
				case SystemLanguage.Polish:				return "PL";
				case SystemLanguage.French:				return "FR";
				case SystemLanguage.Chinese:			return "ZH";
				case SystemLanguage.Japanese:			return "JA";
				case SystemLanguage.Russian:			return "RU";
				case SystemLanguage.Korean:				return "KO";
				case SystemLanguage.Turkish:			return "TR";
				}
				return "undefined";
		}
}
