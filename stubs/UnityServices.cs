// Stand-in for the Unity engine (UnityEngine): time, saved preferences, input, application,
// screen, log and the inspector attributes, as the game's scripts use them. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double exactTime;
		internal static float step = 1f / 60f;
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get { return step * timeScale; } }
		public static float time { get { return (float)exactTime; } }
		public static float timeScale = 1f;
	}

	/// <summary>In-memory typed store: a key read as the other type gives the default.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
		internal static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }
		/// <summary>True during the one frame after the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) { return down.Contains(Name(key)); }
		public static bool GetKeyDown(string name) { return down.Contains(name.ToLowerInvariant()); }
	}

	public enum SystemLanguage { English, Spanish, German, French, Italian, Portuguese, Russian }

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string loadedLevelName = "";
		internal static readonly List<string> loadedLevels = new List<string>();
		internal static readonly List<string> openedUrls = new List<string>();
		internal static bool quit;
		/// <summary>Loads at the end of the frame: every object not kept by DontDestroyOnLoad goes.</summary>
		public static void LoadLevel(string name) { Scene.levelToLoad = name; }
		public static void Quit() { quit = true; Console.WriteLine("[quit]"); }
		public static void OpenURL(string url) { openedUrls.Add(url); Console.WriteLine("[url] " + url); }
	}

	public static class Screen
	{
		public static int width = 1279;
		public static int height = 800;
	}

	public static class Debug
	{
		internal static readonly List<string> lines = new List<string>();
		public static void Log(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			lines.Add(text);
			Console.WriteLine(text);
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts only import this namespace; levels load through Application.LoadLevel.</summary>
	public static class SceneManager { }
}
