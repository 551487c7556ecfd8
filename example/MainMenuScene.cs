// The main menu scene as the engine would load it: its objects, named as the scripts look them up,
// and Main_Menu_Script's fields set as the scene sets them before its Awake.
using System.Linq;
using UnityEngine;

public class MainMenuScene {
	/// <summary>
	/// The build list: the main menu, LSS, then Level1 to Level11.
	/// </summary>
	public static readonly string[] BuildList = new[] { "MainMenu", "LSS" }.Concat(Enumerable.Range(1, 11).Select(n => "Level" + n)).ToArray();

	public readonly GameObject MM = new GameObject("MM");
	public readonly GameObject Loading = new GameObject("Loading");
	public readonly GameObject RemoveAdsButton = new GameObject("RemoveAds");
	public readonly GameObject[] Cameras = new[] { "car_camera_1", "car_camera_2", "car_camera_3", "car_camera_4", "boat_camera1" }.Select(n => new GameObject(n)).ToArray();
	public readonly GameObject Car = new GameObject("Sport Coupe_main_menu") { tag = "Bus" };
	public readonly Collider CarCollider;
	public readonly GameObject BoatMovement = new GameObject("Boat_movement");
	public readonly GameObject DownContainer = new GameObject("down_con");
	public readonly GameObject ParkingZone = new GameObject("Parking");
	public readonly MM_Animation_Handler AnimationHandler;
	public readonly Main_Menu_Script MainMenu;

	public MainMenuScene() {
		MM.SetActive(false);
		Car.AddComponent<SWS.splineMove>().enabled = false;
		CarCollider = Car.AddComponent<BoxCollider>();
		BoatMovement.AddComponent<SWS.splineMove>().enabled = false;
		DownContainer.AddComponent<MeshRenderer>();
		DownContainer.AddComponent<MeshCollider>();
		ParkingZone.AddComponent<Parking_Detector>();
		AnimationHandler = new GameObject("MM_Animation_Handler").AddComponent<MM_Animation_Handler>();
		AnimationHandler.enabled = false;

		var menu = new GameObject("Main_Menu");
		menu.SetActive(false);
		MainMenu = menu.AddComponent<Main_Menu_Script>();
		MainMenu.MM = MM;
		MainMenu.loadingScreenObject = Loading;
		MainMenu.RemoveAdsButton = RemoveAdsButton;
		menu.SetActive(true);
	}
}
