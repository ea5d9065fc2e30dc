// A stand-in for the Unity engine (part: Debug, Time, Screen, Application, PlayerPrefs, attributes and enums),
// written from the game's calls. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => EngineLoop.Log(Text(message));
		public static void LogWarning(object message) => EngineLoop.Log("[warning] " + Text(message));
		public static void LogError(object message) => EngineLoop.Log("[error] " + Text(message));

		static string Text(object message) => message == null ? "Null" : message.ToString();
	}

	// Game time advances 1/60 s per EngineLoop.Frame.
	public static class Time
	{
		internal static double timeD;

		public static float time => (float)timeD;
		public static int frameCount { get; internal set; }

		internal static void Advance() => timeD += 1 / 60.0;

		internal static void Reset()
		{
			timeD = 0;
			frameCount = 0;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		// UNITY_PERSISTENT_DATA_PATH, else a folder under the temp dir; created on read.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Path.GetTempPath(), "unity-standin");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	// Kept in persistentDataPath/playerprefs.json, loaded on first use (again if the folder changed), written by Save.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string loadedFrom;

		static Dictionary<string, string> Prefs
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
				if (prefs != null && loadedFrom == file)
					return prefs;
				loadedFrom = file;
				prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static void SetString(string key, string value) => Prefs[key] = value;
		public static string GetString(string key) => Prefs.TryGetValue(key, out string value) ? value : "";
		public static void Save() => File.WriteAllText(loadedFrom, JsonSerializer.Serialize(Prefs));

		internal static void Unload() => prefs = null;
	}

	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5,
		Landscape = 3,
	}

	// Bounds the inspector slider only; it does not clamp values set from code.
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public sealed class RangeAttribute : Attribute
	{
		public readonly float min, max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}
}
