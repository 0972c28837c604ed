// Stand-in for the Unity engine, which is not here: the frame loop, level loading, time, logging,
// audio and saved preferences (in memory), with only the members that the code calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Plays one frame: each MonoBehaviour on an active object gets Start once, then Update, in
		// creation order. A level asked for during or before the frame loads at its end.
		public static void PlayFrame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var behaviours = Object.scene.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var behaviour in behaviours) {
				if (!behaviour || !behaviour.gameObject.activeSelf)
					continue;
				if (!behaviour.started) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
				Call (behaviour, "Update");
			}
			if (Application.levelToLoad >= 0) {
				foreach (var gameObject in Object.scene.Where (o => !o.kept).ToList ())
					Object.Destroy (gameObject);
				Application.loadedLevel = Application.levelToLoad;
				Application.levelToLoad = -1;
			}
		}

		// The scripts' messages are private methods, called by name as the engine does.
		internal static void Call (Component component, string methodName, params object[] args)
		{
			var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Application
	{
		internal static int levelToLoad = -1;
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return ints.TryGetValue (key, out var value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteKey (string key)
		{
			ints.Remove (key);
		}
	}
}
