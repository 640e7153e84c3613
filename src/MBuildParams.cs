/// <summary>
/// Static store for build parameters: bundle, ID, platform, languages, payment, unlock, banner and
/// loaded flags.
/// </summary>
public static class MBuildParams
{
		public static string bundle;
		public static string innerID;
		public static string platform;
		public static string[] language;
		public static string payment;
		public static bool unlock;
		public static bool hasBanner;
		public static bool _loaded;
}
