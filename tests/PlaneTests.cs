/*
 * Builds planes, landing zones and control components from bare GameObjects and wires their public
 * fields by hand. Unity messages such as OnTriggerStay and OnCollisionEnter are fired with
 * SendMessage rather than through physics. Obj and Body come from EngineTest and make named
 * objects and tagged colliders. Objects created with false passed to Obj are the ones the tests
 * later expect to be switched on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Landing the plane and its controls.
/// </summary>
public class PlaneTests : EngineTest {
	[Fact]
	public void PlaneLandsOnlyAtLowSpeed() {
		Application.LoadLevel("Level7");
		var complete = LevelComplete();
		var plane = new GameObject("AircraftPropeller");
		var body = plane.AddComponent<Rigidbody>();
		var hull = plane.AddComponent<BoxCollider>();
		var zone = new GameObject("LandingZone").AddComponent<PlaneLandScript>();
		zone.Plane = plane;
		// At speed 2 along z the plane is too fast and the dialog stays closed. At speed 1 the
		// same stay message completes Level7 and sets Level8Unlock to 1.
		body.velocity = new Vector3(0f, 0f, 2f);
		zone.gameObject.SendMessage("OnTriggerStay", hull);
		Assert.False(complete.CompleteDialog.activeSelf);
		body.velocity = new Vector3(0f, 0f, 1f);
		zone.gameObject.SendMessage("OnTriggerStay", hull);
		Assert.True(complete.CompleteDialog.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level8Unlock"));
	}

	[Fact]
	public void ReturnLegOpensTheFinalRunwayAndPointsTheArrowAtIt() {
		var plane = new GameObject("AircraftPropeller");
		var body = plane.AddComponent<Rigidbody>();
		body.velocity = new Vector3(0f, 0f, 0.5f);
		var hull = plane.AddComponent<BoxCollider>();
		var arrow = new GameObject("ArrowParent").AddComponent<LookAtScript>();
		var zone = new GameObject("LandingZone").AddComponent<PlaneLandScript>();
		// On a return-leg zone, a slow plane (0.5) is stopped dead, and the controls, new
		// objective, final runway and runway arrow are switched on.
		zone.isReturn = true;
		zone.Plane = plane;
		zone.GP_Controls = Obj("GP_Controls", false);
		zone.NewObj = Obj("NewObj", false);
		zone.FinalRunway = Obj("FinalRunway", false);
		zone.FinalRunway.transform.position = new Vector3(30f, 0f, 40f);
		zone.FinalRunwayArrow = Obj("FinalRunwayArrow", false);
		Run(1);
		zone.gameObject.SendMessage("OnTriggerStay", hull);
		Assert.Equal(0f, body.velocity.magnitude);
		Assert.True(zone.GP_Controls.activeSelf);
		Assert.True(zone.NewObj.activeSelf);
		Assert.True(zone.FinalRunway.activeSelf);
		Assert.True(zone.FinalRunwayArrow.activeSelf);

		Run(1);
		// The arrow sits at the origin. The runway at (30, 0, 40) is exactly sqrt(900 + 1600) = 50
		// away, so moving 50 units forward lands on it only if the arrow faces the runway.
		arrow.transform.Translate(Vector3.forward * 50f);
		Assert.True((arrow.transform.position - zone.FinalRunway.transform.position).magnitude < 0.001f);
	}

	[Fact]
	public void PlaneControlsFollowGroundThrottleAndCollisions() {
		var wheels = new GameObject("Wheels").AddComponent<GroundDetection>();
		wheels.BrakeButton = Obj("Brake").AddComponent<Image>();
		wheels.BrakeButton.enabled = false;
		// A Player body does not enable the brake. Only the body made with the extra "Runway"
		// argument does, and leaving it disables the brake again.
		wheels.gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		Assert.False(wheels.BrakeButton.enabled);
		var ground = Body("Untagged", "Runway");
		wheels.gameObject.SendMessage("OnTriggerEnter", ground);
		Assert.True(wheels.BrakeButton.enabled);
		wheels.gameObject.SendMessage("OnTriggerExit", ground);
		Assert.False(wheels.BrakeButton.enabled);

		var throttle = new GameObject("Throttle").AddComponent<ThrottleVal>();
		throttle.Slider = Obj("Slider");
		var slider = throttle.Slider.AddComponent<Slider>();
		// On release the slider moves toward 0 by speed each step. From 0.1 it goes to 0.05 after
		// one step, then stops at 0 with ResetValue cleared. From -0.06 it rises by the same 0.05
		// to -0.01.
		throttle.speed = 0.05f;
		slider.value = 0.1f;
		throttle.OnRelease();
		Run(1);
		Assert.Equal(0.05, slider.value, 4);
		Run(2);
		Assert.Equal(0f, slider.value);
		Assert.False(throttle.ResetValue);
		slider.value = -0.06f;
		throttle.OnRelease();
		Run(1);
		Assert.Equal(-0.01, slider.value, 4);

		var plane = new GameObject("Plane");
		plane.AddComponent<Rigidbody>().velocity = new Vector3(3f, 4f, 0f);
		var nose = new GameObject("Nose").AddComponent<CollisionSpeedDetection>();
		nose.Plane = plane;
		// The collision logs the plane's speed: velocity (3, 4, 0) has magnitude 5.
		nose.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = ground });
		Assert.Equal(1, Logged("5"));
	}
}
