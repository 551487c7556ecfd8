/*
 * Checks side objectives, a passenger pickup and timed scene dressing by wiring components on
 * fresh GameObjects and stepping time with Run. SideObjScript zones report to level scripts
 * (SportsCarScipt, TruckCountScript) that swap the active vehicle and camera. Their messages to
 * the object named Main show only as "no receiver" log lines, since Main has no handler.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Side objectives and scene dressing.
/// </summary>
public class SceneTests : EngineTest {
	/// <summary>
	/// Makes a named object that carries a SideObjScript.
	/// </summary>
	static SideObjScript Zone(string name) => new GameObject(name).AddComponent<SideObjScript>();

	[Fact]
	public void SideObjectivesSwitchTheSportsCar() {
		Obj("Main");
		var zones = new[] { Zone("Side1"), Zone("Side2"), Zone("Side3") };
		var cameras = new[] { Obj("MC"), Obj("MC2", false), Obj("MC3", false) };
		var level = new GameObject("SportsCars").AddComponent<SportsCarScipt>();
		level.SideObjectives = zones.Select(z => z.gameObject).ToArray();
		level.MC = cameras;
		// A Traffic body is ignored.
		zones[0].gameObject.SendMessage("OnTriggerEnter", Body("Traffic"));
		Run(1);
		Assert.False(zones[0].Completed);
		Assert.True(cameras[0].activeSelf);

		// A Bus body counts. It sets enteredOnce at once, and one step later the zone is hidden,
		// camera 0 gives way to camera 1 and NewCar is sent.
		zones[0].gameObject.SendMessage("OnTriggerEnter", Body("Bus"));
		Assert.True(zones[0].enteredOnce);
		Run(1);
		Assert.False(zones[0].gameObject.activeSelf);
		Assert.False(cameras[0].activeSelf);
		Assert.True(cameras[1].activeSelf);
		Assert.Equal(1, Logged("SendMessage NewCar has no receiver on Main"));

		// The second zone accepts a Player body, sends NewCar3 and moves to camera 2. The NewCar
		// count stays 1, so the first zone's message is not repeated.
		zones[1].gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		Run(1);
		Assert.True(cameras[2].activeSelf);
		Assert.Equal(1, Logged("SendMessage NewCar3 has no receiver on Main"));
		Assert.Equal(1, Logged("SendMessage NewCar has no receiver on Main"));
	}

	[Fact]
	public void SideObjectiveSwitchesTruckAndTrailer() {
		Obj("Main");
		var zones = new[] { Zone("Side1"), Zone("Side2") };
		var level = new GameObject("Trucks").AddComponent<TruckCountScript>();
		level.SideObjs = zones.Select(z => z.gameObject).ToArray();
		level.Trucks = new[] { Obj("Truck1"), Obj("Truck2", false) };
		level.Trailer = new[] { Obj("Trailer1"), Obj("Trailer2", false) };
		level.MC = new[] { Obj("MC"), Obj("MC2", false) };
		// Within two steps the truck, trailer and camera all switch together from index 0 to index
		// 1.
		zones[0].gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		Run(2);
		Assert.True(level.Trucks[1].activeSelf && level.Trailer[1].activeSelf && level.MC[1].activeSelf);
		Assert.False(level.Trucks[0].activeSelf || level.Trailer[0].activeSelf || level.MC[0].activeSelf);
		Assert.Equal(1, Logged("SendMessage NewCar has no receiver on Main"));
	}

	[Fact]
	public void PassengerWalksToTheBusAndBoards() {
		var zone = Zone("Pickup");
		var bus = Body("Bus", "Bus");
		bus.transform.position = new Vector3(0f, 0f, 10f);
		var passenger = new GameObject("Passenger");
		passenger.AddComponent<Animator>();
		var idle = passenger.AddComponent<PedestrianIdleScript>();
		var walk = passenger.AddComponent<MoveToCarScript>();
		walk.Car = bus.gameObject;
		walk.SideObj = zone.gameObject;
		walk.Obj = Obj("Delivered", false);
		walk.ObjText = Obj("DeliveredText").AddComponent<Text>();
		walk.Yummy = "Thank you!";
		walk.WalkSpeed = 100f;
		// Until the bus enters the pickup zone, the passenger stays at z 0, even with a walk speed
		// of 100.
		Run(1);
		Assert.Equal(0f, passenger.transform.position.z);

		// Once the bus triggers the zone, one step moves the passenger to z 1, toward the bus at z
		// 10, and turns off the idle script. Touching the bus shows the delivered panel with the
		// Yummy text and hides the passenger.
		zone.gameObject.SendMessage("OnTriggerEnter", bus);
		Run(1);
		Assert.Equal(1.0, passenger.transform.position.z, 4);
		Assert.False(idle.enabled);
		passenger.SendMessage("OnCollisionEnter", new Collision { collider = bus });
		Assert.True(walk.Obj.activeSelf);
		Assert.Equal("Thank you!", walk.ObjText.text);
		Assert.False(passenger.activeSelf);
	}

	[Fact]
	public void SceneDressingRunsOnTheGameClock() {
		// Level4 is loaded first, so CheckLevel logs that screen name once.
		Application.LoadLevel("Level4");
		new GameObject("LevelCheck").AddComponent<CheckLevel>();
		var hull = Obj("BoatBody").AddComponent<BoxCollider>();
		hull.isTrigger = true;
		new GameObject("Boat").AddComponent<BoatBodyTriggerOnOff>().BoatBody = hull.gameObject;
		var speaker = new GameObject("Speaker");
		speaker.AddComponent<AudioSource>();
		speaker.AddComponent<SoundPlay>();
		var animation = new GameObject("ObjectiveAnimation").AddComponent<ObjAnimScript>();
		// Only Image1 starts active. Fields Image1 to Image11 are assigned by reflection because
		// they are separate fields, not an array.
		var images = Enumerable.Range(1, 11).Select(n => Obj("Image" + n, n == 1)).ToArray();
		for (int n = 1; n <= 11; n++) typeof(ObjAnimScript).GetField("Image" + n).SetValue(animation, images[n - 1]);
		animation.timeDelay = 1f;
		// With timeDelay 1, two steps reach Image3 (index 2). On the third step the hull stops
		// being a trigger and the speaker plays once. After 23 steps it has played twice, and
		// Image8 alone is active.
		Run(2);
		Assert.True(hull.isTrigger);
		Assert.Equal(0, Logged("AudioSource plays on Speaker"));
		Assert.True(images[2].activeSelf);
		Run(1);
		Assert.False(hull.isTrigger);
		Assert.Equal(1, Logged("AudioSource plays on Speaker"));
		Run(20);
		Assert.Equal(2, Logged("AudioSource plays on Speaker"));
		Assert.Equal(new[] { images[7] }, images.Where(image => image.activeSelf));
		Assert.Equal(1, Logged("ConsoliAds LogScreen Level4"));
	}
}
