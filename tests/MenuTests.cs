/*
 * Drives a MainMenuScene through the engine host and checks it through scene objects, PlayerPrefs
 * and Logged, which counts matching lines in EngineHost.Log. Each test builds its own scene, and
 * time moves only through EngineHost.Frame or Run, so every assertion depends on how much time has
 * been stepped. A key given to PressKey takes effect on the next Frame. Purchases go through
 * AndroidInAppPurchases, whose PayNextPurchase flag decides whether the next billing request is
 * paid.
 */
using System.Linq;
using GSSAndroidInApp;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu scene as the start builds it.
/// </summary>
public class MenuTests : EngineTest {
	[Fact]
	public void MenuOpensAfterTheLoadingScreenAndKeepsMM() {
		var scene = new MainMenuScene();
		// One second of frames leaves the loading screen up. The next half second (1.5 s in all)
		// hides it and enables the animation handler and the car's spline mover.
		EngineHost.Frame(1f);
		Assert.True(scene.Loading.activeSelf);
		Assert.False(scene.AnimationHandler.enabled);
		EngineHost.Frame(0.5f);
		Assert.False(scene.Loading.activeSelf);
		Assert.True(scene.AnimationHandler.enabled);
		Assert.True(scene.Car.GetComponent<SWS.splineMove>().enabled);
		// The banner and the screen log are each expected once, so neither repeats across the two
		// frames.
		Assert.Equal(1, Logged("ConsoliAds ShowBanner"));
		Assert.Equal(1, Logged("ConsoliAds LogScreen Main Menu"));
		// After another level loads, Car compares false, as a destroyed or missing Unity object
		// does.
		Application.LoadLevel("Level1");
		Assert.True(scene.MM);
		Assert.False(scene.Car);
	}

	[Fact]
	public void RemoveAdsHidesTheButtonAndEveryAd() {
		// Both prefs are set before the scene is built so that its start reads them. With
		// RemoveAds at 1, the button and the ads are hidden, and even the exit dialog shows no ad.
		PlayerPrefs.SetInt("RemoveAds", 1);
		PlayerPrefs.SetInt("ChartBoastPart", 1);
		var scene = new MainMenuScene();
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame(1f);
		Assert.False(scene.RemoveAdsButton.activeSelf);
		Assert.Equal(1, Logged("ConsoliAds hideAllAds"));
		Assert.Equal(1, Logged("ConsoliAds HideBanner"));
		Assert.Equal(1, Logged("ConsoliGSSUtills showExitDialog"));
		Assert.DoesNotContain(EngineHost.Log, line => line.StartsWith("ConsoliAds ShowAd"));
		// ChartBoastPart was set to 1 above and is expected back at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
	}

	[Fact]
	public void EachReturnFromAFailShowsOneAdAndFlipsMMAdCall() {
		// There are two rounds of fail, then main menu. MM_Ad_Call is 1 after the first round and
		// 0 after the second, so it toggles on each return. "ShowAd 1" is logged once per round,
		// two times in all.
		foreach (var expected in new[] { 1, 0 }) {
			Application.LoadLevel("Level2");
			var fail = LevelFail();
			fail.FailClick();
			fail.MainMenu();
			new MainMenuScene();
			EngineHost.Frame(1f);
			Assert.Equal(expected, PlayerPrefs.GetInt("MM_Ad_Call"));
			Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
		}
		Assert.Equal(2, Logged("ConsoliAds ShowAd 1"));
	}

	/// <summary>
	/// Escape is pressed only after the first frame, so the dialog count goes from 0 to 1, and ad 0
	/// is shown with it.
	/// </summary>
	[Fact]
	public void BackKeyOpensTheExitDialogWithAnAd() {
		new MainMenuScene();
		EngineHost.Frame(1f);
		Assert.Equal(0, Logged("ConsoliGSSUtills showExitDialog"));
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame(1f);
		Assert.Equal(1, Logged("ConsoliGSSUtills showExitDialog"));
		Assert.Equal(1, Logged("ConsoliAds ShowAd 0"));
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheStore() {
		var scene = new MainMenuScene();
		scene.MainMenu.rateUSButton();
		scene.MainMenu.moreAppsButton();
		LevelComplete().rateUSButton();
		// Both rate-us calls, from the menu and from level complete, open the same store page.
		// More-apps opens a separate publisher search.
		Assert.Equal(2, Logged("OpenURL market://details?id=com.example.cargogame"));
		Assert.Equal(1, Logged("OpenURL market://search?q=pub:Example"));
	}

	[Fact]
	public void RemoveAdsPurchaseTakesEffectOnlyWhenPaid() {
		var scene = new MainMenuScene();
		scene.MainMenu.RemoveAdsButtonPressed();
		// Without payment the press only asks billing: the button stays, the pref stays 0 and no
		// ads are hidden.
		Assert.Equal(1, Logged("Billing asked for com.example.cargogame.remove.ads"));
		Assert.True(scene.RemoveAdsButton.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		Assert.Equal(0, Logged("ConsoliAds hideAllAds"));

		// When paid, the second press has the same effects that RemoveAds at 1 has at start.
		AndroidInAppPurchases.PayNextPurchase = true;
		scene.MainMenu.RemoveAdsButtonPressed();
		Assert.False(scene.RemoveAdsButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.Equal(1, Logged("ConsoliAds hideAllAds"));
		Assert.Equal(1, Logged("ConsoliAds HideBanner"));
	}

	[Fact]
	public void PlayLoadsTheLevelSelection() {
		new MainMenuScene().MainMenu.playButton();
		// Play changes loadedLevelName at once, with no frame stepped.
		Assert.Equal("LSS", Application.loadedLevelName);
	}

	[Fact]
	public void FlyThroughCyclesCamerasUntilTheCarParks() {
		var scene = new MainMenuScene();
		var cameras = scene.Cameras;
		// The cameras take turns by time: camera 1 after Run(4), camera 2 after 8 in total, and
		// camera 3 after 22.
		Run(4);
		Assert.True(cameras[1].activeSelf);
		Assert.False(cameras[0].activeSelf);
		Run(4);
		Assert.True(cameras[2].activeSelf);
		Assert.False(cameras[3].activeSelf);
		Run(14);
		Assert.True(cameras[3].activeSelf);
		Assert.False(cameras[2].activeSelf);

		// An untagged body in the parking zone does not park the car. The cycle goes on and wraps
		// back to camera 0 after 6 more.
		scene.ParkingZone.SendMessage("OnTriggerEnter", Body("Untagged"));
		Run(6);
		Assert.True(cameras[0].activeSelf);
		Assert.False(cameras[3].activeSelf);
		Assert.False(cameras[4].activeSelf);

		// Only the car's own collider parks it. The car is hidden, the first four cameras go off
		// and camera 4 comes on, the boat's spline starts, and the lower container's renderer and
		// collider are turned off.
		scene.ParkingZone.SendMessage("OnTriggerEnter", scene.CarCollider);
		Run(4);
		Assert.False(scene.Car.activeSelf);
		Assert.All(cameras.Take(4), camera => Assert.False(camera.activeSelf));
		Assert.True(cameras[4].activeSelf);
		Assert.True(scene.BoatMovement.GetComponent<SWS.splineMove>().enabled);
		Assert.False(scene.DownContainer.GetComponent<MeshRenderer>().enabled);
		Assert.False(scene.DownContainer.GetComponent<MeshCollider>().enabled);
	}
}
