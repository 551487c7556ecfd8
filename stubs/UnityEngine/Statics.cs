// Stand-in for the Unity engine's static services that the game's scripts call: time scale, Mathf,
// player prefs (kept in memory), level loading over EngineHost's build list, input, screen and log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1f;
	}

	public static class Mathf {
		public static float Max(float a, float b) => Math.Max(a, b);

		public static float Min(float a, float b) => Math.Min(a, b);
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName => EngineHost.Levels[loadedLevel];

		/// <summary>
		/// Loads at once: every object not kept by DontDestroyOnLoad is removed.
		/// </summary>
		public static void LoadLevel(int index) {
			Debug.Log("Loading level " + EngineHost.Levels[index]);
			loadedLevel = index;
			foreach (var o in EngineHost.Objects.Where(o => !o.kept).ToArray()) o.Destroy();
		}

		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(EngineHost.Levels, name)); }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => EngineHost.KeyDown == key;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log(object message) { EngineHost.Print(message); }
	}
}
