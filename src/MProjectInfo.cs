/// <summary>
/// Static store for project info: languages, resolutions, banner method, string banner position,
/// orientation and a loaded flag.
/// </summary>
public static class MProjectInfo
{
		public struct banPos
		{
				public string x;
				public string y;
		}
		
		public static string[] availableLanguages;
		public static string[] resolutions;
		public static string bannerMethod;
		public static banPos bannerPosition;
		public static string orientation;
		public static bool _loaded;
}
