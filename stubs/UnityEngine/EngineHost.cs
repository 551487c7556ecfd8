// Stand-in for the Unity engine's own part: the build list, the frame loop (Awake, OnEnable, Start,
// Update, coroutines on scaled time), message calls, a key held for one frame, and the log. Tests
// and the example call it where the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class EngineHost {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wakeAt;
		}

		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Routine> Routines = new List<Routine>();
		internal static double Clock;
		internal static KeyCode? KeyDown;

		/// <summary>
		/// The scene names in build order; LoadLevel takes indexes and names from it.
		/// </summary>
		public static string[] Levels = new string[0];

		/// <summary>
		/// Every line written by Debug.Log, print, Application.OpenURL and the stand-ins.
		/// </summary>
		public static readonly List<string> Log = new List<string>();

		/// <summary>
		/// Starts afresh: no objects, no prefs, time scale 1, the first level loaded.
		/// </summary>
		public static void Reset() {
			foreach (var o in Objects.ToArray()) o.Destroy();
			PlayerPrefs.values.Clear();
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			Clock = 0;
			KeyDown = null;
			Log.Clear();
		}

		/// <summary>
		/// Holds the key down for the next frame.
		/// </summary>
		public static void PressKey(KeyCode key) { KeyDown = key; }

		/// <summary>
		/// Runs one frame that lasts the given seconds, scaled by Time.timeScale on the game clock.
		/// Scripts new to the loop start at the time they came in; then the clock moves on.
		/// </summary>
		public static void Frame(float seconds) {
			var scripts = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (var script in scripts.Where(s => !s.started && Runs(s))) {
				script.started = true;
				Call(script, "Start", null);
			}
			Clock += seconds * Time.timeScale;
			foreach (var script in scripts.Where(s => s.started && Runs(s))) Call(script, "Update", null);
			foreach (var routine in Routines.ToArray()) {
				if (routine.wakeAt <= Clock && Routines.Contains(routine)) Step(routine);
			}
			KeyDown = null;
		}

		static bool Runs(MonoBehaviour script) => script && script.enabled && script.gameObject.activeSelf;

		internal static void Wake(MonoBehaviour script) {
			if (!script.awake) {
				script.awake = true;
				Call(script, "Awake", null);
			}
			if (script.enabled) Call(script, "OnEnable", null);
		}

		/// <summary>
		/// Runs the coroutine up to its next yield, and waits there while its object stays active.
		/// </summary>
		internal static void Step(Routine routine) {
			Routines.Remove(routine);
			if (!routine.body.MoveNext() || !routine.owner || !routine.owner.gameObject.activeSelf) return;
			routine.wakeAt = Clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			Routines.Add(routine);
		}

		/// <summary>
		/// Calls the named method, private ones too, if the script has it.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string methodName, object value) {
			var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			try {
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static void Print(object message) {
			var line = message == null ? "Null" : message.ToString();
			Console.WriteLine(line);
			Log.Add(line);
		}
	}
}
