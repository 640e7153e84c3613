/*
 * A serializable record that pairs a RAM figure with a quality level and a texture override.
 */
using System;
using UnityEngine;

namespace CustomQualitySetup
{
	[Serializable]
	public class CustomQualitySetting
	{
		public int ram;
		public int qualityLevel;
		public int overrideMasterTextureLevel;
	}
}
