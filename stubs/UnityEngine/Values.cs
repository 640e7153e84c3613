// Stand-in for the Unity engine: values and static services (vectors, time, random numbers, the
// console, the screen, input, the application, saved preferences and resources).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0)
		{
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return a * d;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float value
		{
			get { return (float)random.NextDouble(); }
		}

		/// <summary>
		/// From min, up to but not including max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Engine.errors++;
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Screen
	{
		public static int width
		{
			// This stub always gives 1280 by 720, while Unity reports the real screen size.
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
		Return,
		Space
	}

	public static class Input
	{
		/// <summary>
		/// True in the frame in which the host pressed the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && Engine.keyDown == key;
		}

		public static Vector3 mousePosition
		{
			get { return Engine.mousePosition; }
		}
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Polish,
		Portuguese,
		Russian,
		Spanish,
		Turkish,
		Unknown
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The scene loads after the current frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index);
		}

		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(Engine.SceneIndex(name));
		}

		/// <summary>
		/// Asks the host to end after the frame.
		/// </summary>
		public static void Quit()
		{
			Engine.quitRequested = true;
		}

		/// <summary>
		/// The language of the machine's locale (LANG, as de_DE.UTF-8).
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = (Environment.GetEnvironmentVariable("LANG") ?? "").ToLowerInvariant();
				foreach (SystemLanguage l in Enum.GetValues(typeof(SystemLanguage)))
				{
					if (lang.Length >= 2 && l != SystemLanguage.Unknown && lang.Substring(0, 2) == IsoCode(l))
					{
						return l;
					}
				}
				return SystemLanguage.Unknown;
			}
		}

		static string IsoCode(SystemLanguage l)
		{
			switch (l)
			{
				case SystemLanguage.Chinese: return "zh";
				case SystemLanguage.German: return "de";
				case SystemLanguage.Japanese: return "ja";
				case SystemLanguage.Korean: return "ko";
				case SystemLanguage.Polish: return "pl";
				case SystemLanguage.Portuguese: return "pt";
				case SystemLanguage.Spanish: return "es";
				case SystemLanguage.Turkish: return "tr";
			}
			return l.ToString().Substring(0, 2).ToLowerInvariant();
		}

		public static string streamingAssetsPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}
	}

	/// <summary>
	/// Kept in the file PlayerPrefs.txt in the working folder, written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath
		{
			get { return Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt"); }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
					}
				}
				return values;
			}
		}

		static string Get(string key, char type)
		{
			string value;
			return Values.TryGetValue(key, out value) && value[0] == type ? value.Substring(1) : null;
		}

		static void Set(string key, char type, string value)
		{
			Values[key] = type + value;
			Save();
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, 's') ?? defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, 's', value);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value = Get(key, 'i');
			return value == null ? defaultValue : int.Parse(value);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, 'i', value.ToString());
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			string value = Get(key, 'f');
			return value == null ? defaultValue : float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, 'f', value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			var lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(FilePath, lines);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The game's art and sounds are not in the project: each load gives a blank placeholder
		/// named after its path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			// This stub never gives null, unlike Unity, which gives null for a path with no asset.
			T asset = new T();
			asset.name = path;
			return asset;
		}
	}
}
