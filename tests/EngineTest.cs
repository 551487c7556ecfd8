using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine stand-in afresh with the game's build list.
/// </summary>
public abstract class EngineTest {
	protected EngineTest() {
		// EngineHost keeps objects, prefs, log and time scale in statics, so tests cannot run side
		// by side. Reset leaves Levels alone, so the build list is set again.
		EngineHost.Reset();
		EngineHost.Levels = MainMenuScene.BuildList;
	}

	protected static GameObject Obj(string name, bool active = true) {
		var o = new GameObject(name);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// A collider on its own root object, tagged as given.
	/// </summary>
	protected static Collider Body(string tag, string name = "Body") => new GameObject(name) { tag = tag }.AddComponent<BoxCollider>();

	/// <summary>
	/// Find sees only active objects, so once GP_Controls is hidden the next builder makes a new
	/// one; while it is shown, the fail, complete and timer scripts share it.
	/// </summary>
	protected static GameObject Controls() => GameObject.Find("GP_Controls") ?? new GameObject("GP_Controls");

	protected static FailScript LevelFail() {
		var fail = new GameObject("LevelFail").AddComponent<FailScript>();
		fail.Loading = Obj("Loading", false);
		fail.GP_Controls = Controls();
		fail.FailDialog = Obj("FailDialog", false);
		return fail;
	}

	protected static LevelCompleteScript LevelComplete() {
		var complete = new GameObject("LevelComplete").AddComponent<LevelCompleteScript>();
		complete.Loading = Obj("Loading", false);
		complete.GP_Controls = Controls();
		complete.CompleteDialog = Obj("CompleteDialog", false);
		complete.rate_dialoug = Obj("RateDialog", false);
		return complete;
	}

	protected static void Run(int frames, float seconds = 1f) {
		for (int i = 0; i < frames; i++) EngineHost.Frame(seconds);
	}

	/// <summary>
	/// Counts exact matches only, across the whole log since Reset.
	/// </summary>
	protected static int Logged(string line) => EngineHost.Log.Count(l => l == line);
}
