/*
 * Static holder for project settings: language and resolution lists, banner method and position as
 * strings, orientation, a loaded flag and per-RAM quality settings.
 */
namespace DraviRa
{
	internal static class MineDexInside
	{
		public struct banPos
		{
			public string x;
			public string y;
		}
		
		public struct CustomQualitySetting
		{
			public int ram;
			public int qualityLevel;
			public int masterTextureLimit;
		}
		
		public static string[] availableLanguages;
		public static string[] resolutions;
		public static string bannerMethod;
		public static banPos bannerPosition;
		public static string orientation;
		public static bool _loaded;
		public static CustomQualitySetting[] customQualitySettings;
	}
}
