using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace DraviRa
{
	/// <summary>
	/// Reads the file of a TypeJson from the streaming assets and fills the public fields of a
	/// holder by name: its static fields, or those of target when one is given.
	/// </summary>
	internal static class TypeJsonReader
	{
		public static bool Fill(TypeJson type, Type holder, object target = null)
		{
			string path = Path.Combine(Application.streamingAssetsPath, type + ".json");
			try
			{
				JObject json = JObject.Parse(File.ReadAllText(path));
				foreach (FieldInfo field in holder.GetFields(BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance)))
				{
					JToken value;
					if (json.TryGetValue(field.Name, out value))
					{
						field.SetValue(target, value.ToObject(field.FieldType));
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Debug.LogError("Can't read " + path + ": " + e.Message);
				return false;
			}
		}
	}
}
