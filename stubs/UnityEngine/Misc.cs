// A stand-in for the Unity engine (part: Debug, Time, Screen, Application, PlayerPrefs, attributes and enums),
// written from the game's calls. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => EngineLoop.Log(Text(message));
		public static void LogWarning(object message) => EngineLoop.Log("[warning] " + Text(message));
		public static void LogError(object message) => EngineLoop.Log("[error] " + Text(message));

		static string Text(object message) => message == null ? "Null" : message.ToString();
	}

	// Game time advances 1/60 s (times timeScale) per EngineLoop.Frame.
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		internal static double timeD;

		public static float time => (float)timeD;
		public static float deltaTime => timeScale / 60f;
		public static float timeScale { get; set; } = 1f;
		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
		public static int frameCount { get; internal set; }

		internal static void Advance() => timeD += deltaTime;

		internal static void Reset()
		{
			timeD = 0;
			frameCount = 0;
			timeScale = 1f;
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

		public static bool isEditor => false;
	}

	// Kept in persistentDataPath/playerprefs.txt: one "kind<TAB>key<TAB>value" line each, tabs, newlines and
	// backslashes escaped. Loaded on first use (again if the folder changed), written by Save.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string loadedFrom;

		static Dictionary<string, string> Prefs
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
				if (prefs != null && loadedFrom == file)
					return prefs;
				prefs = new Dictionary<string, string>();
				loadedFrom = file;
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] parts = line.Split('\t');
						if (parts.Length == 3)
							prefs[Unescape(parts[1])] = parts[0] + Unescape(parts[2]);
					}
				return prefs;
			}
		}

		// Values are held with their kind as the first character: s or i.
		public static void SetString(string key, string value) => Prefs[key] = "s" + value;
		public static void SetInt(string key, int value) => Prefs[key] = "i" + value;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Get(key, 's') ?? defaultValue;
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Get(key, 'i') is string s ? int.Parse(s) : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteKey(string key) => Prefs.Remove(key);

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in Prefs)
				sb.Append(kv.Value[0]).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.Substring(1))).Append('\n');
			File.WriteAllText(loadedFrom, sb.ToString());
		}

		internal static void Unload() => prefs = null;

		static string Get(string key, char kind)
		{
			string v;
			return Prefs.TryGetValue(key, out v) && v[0] == kind ? v.Substring(1) : null;
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length)
				{
					sb.Append(s[i]);
					continue;
				}
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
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

	public abstract class PropertyAttribute : Attribute { }

	// Bounds the inspector slider only; it does not clamp values set from code.
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public sealed class RangeAttribute : PropertyAttribute
	{
		public readonly float min, max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}
}
