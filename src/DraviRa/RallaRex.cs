using System;

namespace DraviRa
{
	/// <summary>
	/// Reads the project info and the build params once, then calls back; later calls are answered
	/// at once.
	/// </summary>
	public static class RallaRex
	{
		static MineDex mineDex;
		static PelraLia pelraLia;

		public static void isParseEnd(Action callback)
		{
			if (pelraLia == null)
			{
				MineDexInside._loaded = TypeJsonReader.Fill(TypeJson.ProjectInfo, typeof(MineDexInside));
				var buildParams = new PelraLia();
				TypeJsonReader.Fill(TypeJson.BuildParams, typeof(PelraLia), buildParams);
				mineDex = new MineDex();
				pelraLia = buildParams;
			}
			callback();
		}

		public static MineDex GetMineDex()
		{
			return mineDex;
		}

		public static PelraLia GetPelraLia()
		{
			return pelraLia;
		}
	}

	public class MineDex
	{
		public string[] availableLanguages
		{
			get { return MineDexInside.availableLanguages; }
		}
	}

	public class PelraLia
	{
		public bool hasBanner;
		public string build_type;
		public string[] language;
	}
}
