// Stand-in for the Unity engine's UI, which is not here: only the members that the code calls.
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		float current;
		public float minValue;
		public float maxValue = 1;

		public float value {
			get { return current; }
			set { current = Math.Clamp (value, minValue, maxValue); }
		}
	}
}

// Declared only so that basetriggernw.cs's using compiles.
namespace UnityEngine.SceneManagement { }
