// Stand-in for Unity's Application, Time, Screen, Random, Debug, PlayerPrefs and WaitForSeconds.
// PlayerPrefs are kept in memory for the run; Debug writes to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	public sealed class Random
	{
		private static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max)
		{
			// This never returns max, since NextDouble stays below 1, while Unity's float Range
			// can return max.
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static int GetInt(string key)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
