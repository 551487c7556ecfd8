/*
 * Drives the two magnet scripts as the crane's physics would. Each test builds a level's objects
 * by hand and runs one frame, so that Start sees fields set after Awake. It then hands the magnet
 * trigger messages with containers, a Stopper, the boat or trucks, and asserts which objects show
 * or hide after each one. Both tests share the Stopper check and the completion timing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The crane's magnet loading the boat or the trucks.
/// </summary>
public class CraneTests : EngineTest {
	/// <summary>
	/// Two containers tagged Con, each a collider on its own root object, so the collider's root
	/// carries the tag.
	/// </summary>
	static Collider[] Containers() => new[] { Body("Con", "Con1"), Body("Con", "Con2") };

	/// <summary>
	/// A Stopper stops the crane and hides its buttons until the magnet leaves it.
	/// </summary>
	static void StopperStopsTheCrane(GameObject magnet, params GameObject[] buttons) {
		var crane = new GameObject("CraneControls").AddComponent<CraneControlScript>();
		// All five flags start set, so the assert below fails if the Stopper leaves any one of
		// them held.
		crane.isRR = crane.isRL = crane.isDown = crane.isMoveR = crane.isMoveL = true;
		var stopper = Body("Stopper");
		magnet.SendMessage("OnTriggerEnter", stopper);
		Assert.False(crane.isRR || crane.isRL || crane.isDown || crane.isMoveR || crane.isMoveL);
		Assert.All(buttons, button => Assert.False(button.activeSelf));
		// Leaving the same Stopper must bring every button back.
		magnet.SendMessage("OnTriggerExit", stopper);
		Assert.All(buttons, button => Assert.True(button.activeSelf));
	}

	/// <summary>
	/// With every container dropped, the controls go at once and the level completes 2 s later.
	/// </summary>
	static void CompletesTwoSecondsAfterTheLastDrop(LevelCompleteScript complete) {
		// Each Run(1) is one second on the host clock at time scale 1. The controls go in the
		// first frame, the dialog is still hidden after the second, and it shows after the third.
		Run(1);
		Assert.False(complete.GP_Controls.activeSelf);
		Run(1);
		Assert.False(complete.CompleteDialog.activeSelf);
		Run(1);
		Assert.True(complete.CompleteDialog.activeSelf);
	}

	[Fact]
	public void CraneLoadsTheBoat() {
		// Level5 is build index 6. The level loads before anything is built, because LoadLevel
		// destroys every object not kept.
		Application.LoadLevel("Level5");
		var complete = LevelComplete();
		// The magnet's object is active, so the script wakes at once; its fields are set before
		// the first Run calls Start.
		var magnet = new GameObject("Magnet").AddComponent<MagnetPositionScript>();
		magnet.MagnetPos = Obj("MagnetPos");
		magnet.MagnetPos.transform.position = new Vector3(1f, 2f, 3f);
		magnet.Magnet_Con = Obj("Magnet_Con", false);
		magnet.BoatBoxes = new[] { Obj("BoatBox1", false), Obj("BoatBox2", false) };
		var containers = Containers();
		magnet.ContainerBoxes = containers.Select(c => c.gameObject).ToArray();
		magnet.RR = Obj("RR"); magnet.RL = Obj("RL"); magnet.Down = Obj("Down"); magnet.MoveR = Obj("MoveR"); magnet.MoveL = Obj("MoveL");
		Run(1);
		Assert.Equal(new Vector3(1f, 2f, 3f), magnet.transform.position);
		StopperStopsTheCrane(magnet.gameObject, magnet.RR, magnet.RL, magnet.Down, magnet.MoveR, magnet.MoveL);

		var boat = Body("Boat");
		// Picking up the first container hides it and shows the one hanging on the magnet; a
		// second pickup while carrying is ignored.
		magnet.gameObject.SendMessage("OnTriggerEnter", containers[0]);
		Assert.False(containers[0].gameObject.activeSelf);
		Assert.True(magnet.Magnet_Con.activeSelf);
		magnet.gameObject.SendMessage("OnTriggerEnter", containers[1]);
		Assert.True(containers[1].gameObject.activeSelf);
		// Each drop on the boat shows the next boat box, in array order.
		magnet.gameObject.SendMessage("OnTriggerEnter", boat);
		Assert.False(magnet.Magnet_Con.activeSelf);
		Assert.True(magnet.BoatBoxes[0].activeSelf);
		magnet.gameObject.SendMessage("OnTriggerEnter", containers[1]);
		magnet.gameObject.SendMessage("OnTriggerEnter", boat);
		Assert.True(magnet.BoatBoxes[1].activeSelf);
		CompletesTwoSecondsAfterTheLastDrop(complete);
	}

	/// <summary>
	/// A truck is a Truck-tagged root collider; its Container starts hidden and its Arrow shown.
	/// </summary>
	static TruckContainerScript Truck(string name) {
		var truck = Body("Truck", name).gameObject.AddComponent<TruckContainerScript>();
		truck.Container = Obj(name + "Container", false);
		truck.Arrow = Obj(name + "Arrow");
		return truck;
	}

	[Fact]
	public void CraneLoadsEachTruckOnce() {
		Application.LoadLevel("Level6");
		var complete = LevelComplete();
		var magnet = new GameObject("Magnet").AddComponent<MagnetPosDropScript>();
		magnet.MagnetPos = Obj("MagnetPos");
		magnet.Magnet_Con = Obj("Magnet_Con", false);
		var containers = Containers();
		magnet.ContainerBoxes = containers.Select(c => c.gameObject).ToArray();
		magnet.RR = Obj("RR"); magnet.RL = Obj("RL"); magnet.Down = Obj("Down"); magnet.MoveR = Obj("MoveR"); magnet.MoveL = Obj("MoveL");
		var trucks = new[] { Truck("Truck1"), Truck("Truck2") };
		// Two trucks that must refuse a drop: one flagged loaded, one already showing its
		// container.
		var full = new[] { Truck("Loaded"), Truck("Carrying") };
		full[0].isLoaded = true;
		full[1].Container.SetActive(true);
		Run(1);
		StopperStopsTheCrane(magnet.gameObject, magnet.RR, magnet.RL, magnet.Down, magnet.MoveR, magnet.MoveL);

		magnet.gameObject.SendMessage("OnTriggerEnter", containers[0]);
		magnet.gameObject.SendMessage("OnTriggerEnter", trucks[0].GetComponent<Collider>());
		Assert.False(magnet.Magnet_Con.activeSelf);
		Assert.True(trucks[0].Container.activeSelf);
		Assert.False(trucks[0].Arrow.activeSelf);
		Assert.True(trucks[0].isLoaded);

		magnet.gameObject.SendMessage("OnTriggerEnter", containers[1]);
		foreach (var truck in full) magnet.gameObject.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>());
		Assert.True(magnet.Magnet_Con.activeSelf);
		// Neither full truck took the container, so it stays on the magnet and the count stays at
		// the one load on Truck1.
		Assert.Equal(1, magnet.ContainerCount);
		magnet.gameObject.SendMessage("OnTriggerEnter", trucks[1].GetComponent<Collider>());
		Assert.True(trucks[1].Container.activeSelf);
		CompletesTwoSecondsAfterTheLastDrop(complete);
	}
}
