/*
 * Exercises level completion, failure, the countdown timer, objective pop-ups and hazards by
 * building each script's objects, sending the messages physics would send and running one-second
 * frames. EngineHost advances the game clock by seconds times Time.timeScale, so a hazard that
 * slows time delays the fail dialog by more frames. LoadLevel destroys every built object, so each
 * test rebuilds its scripts after a reload, while PlayerPrefs carry over.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Completing and failing a level, the timer and its pop-ups, hazards.
/// </summary>
public class LevelTests : EngineTest {
	[Fact]
	public void CompletingALevelUnlocksTheNextAndShowsTheDialog() {
		// Level3 sits at build index 4; the unlock key asserted below names the next level,
		// Level4.
		Application.LoadLevel("Level3");
		var complete = LevelComplete();
		complete.CompleteCall();
		Assert.Equal(1, PlayerPrefs.GetInt("Level4Unlock"));
		Assert.True(complete.rate_dialoug.activeSelf);
		Assert.Equal(1, Logged("ConsoliAds ShowAd interstitial"));
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.False(complete.GP_Controls.activeSelf);
		Assert.True(complete.CompleteDialog.activeSelf);

		// Restart reloads Level3 and resets the time scale. The rebuilt script's completion then
		// leaves the rate dialog hidden, so the dialog shows only on the first completion.
		complete.Restart();
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		complete = LevelComplete();
		complete.CompleteCall();
		Assert.False(complete.rate_dialoug.activeSelf);
		complete.Next();
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);

		complete = LevelComplete();
		complete.CompleteCall();
		complete.MainMenu();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void InterstitialShowsOncePerLoadAndNeverWithRemoveAds() {
		Application.LoadLevel("Level1");
		var complete = LevelComplete();
		var fail = LevelFail();
		complete.CompleteCall();
		complete.CompleteCall();
		fail.FailClick();
		fail.FailClick();
		Assert.Equal(2, Logged("ConsoliAds ShowAd interstitial"));

		// With RemoveAds set to 1, the count stays at 2 after a fresh load.
		PlayerPrefs.SetInt("RemoveAds", 1);
		Application.LoadLevel("Level1");
		LevelComplete().CompleteCall();
		LevelFail().FailClick();
		Assert.Equal(2, Logged("ConsoliAds ShowAd interstitial"));
	}

	[Fact]
	public void LastLevelsUnlockNothingAndReturnToTheMenu() {
		// Level10 and Level11 are build indexes 11 and 12, the last two; Next from either lands on
		// the menu at index 0.
		foreach (var level in new[] { "Level10", "Level11" }) {
			Application.LoadLevel(level);
			var complete = LevelComplete();
			complete.CompleteCall();
			complete.Next();
			Assert.Equal(0, Application.loadedLevel);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("Level11Unlock"));
	}

	[Fact]
	public void FailingALevelShowsTheFailDialog() {
		Application.LoadLevel("Level2");
		var fail = LevelFail();
		fail.FailClick();
		Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
		Assert.Equal(1, Logged("ConsoliAds ShowAd interstitial"));
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.False(fail.GP_Controls.activeSelf);
		Assert.True(fail.FailDialog.activeSelf);

		fail.Restart();
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		fail = LevelFail();
		fail.FailClick();
		fail.MainMenu();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	static TimeScript Timer(float seconds) {
		var timer = new GameObject("Timer").AddComponent<TimeScript>();
		timer.TimerVal = seconds;
		timer.TimerText = Obj("TimerText").AddComponent<Text>();
		timer.TimerBG = Obj("TimerBG").AddComponent<Image>();
		// The animator starts disabled, so the test can see the timer turn its pulse on.
		timer.TimerBG.gameObject.AddComponent<Animator>().enabled = false;
		timer.GP_Controls = Controls();
		return timer;
	}

	[Fact]
	public void TimerCountsDownAndFailsAtZero() {
		var fail = LevelFail();
		var timer = Timer(32);
		var pulse = timer.TimerBG.GetComponent<Animator>();
		// From 32 s the text drops by one each frame, reading 31 after the first frame, and the
		// pulse is on by 29 left. 29 more frames reach 0, and the fail comes on the frame after.
		Run(1);
		Assert.Equal("31", timer.TimerText.text);
		Assert.False(pulse.enabled);
		Run(2);
		Assert.True(pulse.enabled);
		Run(29);
		Assert.Equal("0", timer.TimerText.text);
		Assert.False(fail.FailDialog.activeSelf);
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);
	}

	[Fact]
	public void PopUpsShowInTurnAtMultiplesOfTheDelay() {
		var popUp = new GameObject("PopUps").AddComponent<ObjPopUp>();
		popUp.Timer = Timer(62).gameObject;
		popUp.Obj = Obj("Objective", false);
		popUp.ObjText = Obj("ObjectiveText").AddComponent<Text>();
		popUp.DelayValue = 30;
		popUp.PopUp1 = "Load the boat";
		popUp.PopUp2 = "Hurry up";
		// On a 62 s timer with delay 30, the pop-up is still hidden at 61 s left and shows at 60,
		// pausing time. 30 more frames reach 30 left and the second text.
		Run(1);
		Assert.False(popUp.Obj.activeSelf);
		Run(1);
		Assert.True(popUp.Obj.activeSelf);
		Assert.Equal("Load the boat", popUp.ObjText.text);
		Assert.Equal(0f, Time.timeScale);

		// At time scale 0 the host clock stands still, so the test restores 1 before running on.
		Time.timeScale = 1f;
		Run(30);
		Assert.Equal("Hurry up", popUp.ObjText.text);
	}

	[Fact]
	public void WaterSlowsTimeAndFailsASecondLater() {
		var fail = LevelFail();
		Obj("MC");
		Run(1);
		new GameObject("Water").AddComponent<WaterKillScript>().gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		// MC has no script, so the water's DisableSF message only logs the no-receiver line.
		Assert.Equal(1, Logged("SendMessage DisableSF has no receiver on MC"));
		Assert.Equal(0.33f, Time.timeScale);
		// At 0.33, three frames move the game clock 0.99 s, short of a second; the fourth takes it
		// to 1.32 and the dialog shows.
		Run(3);
		Assert.False(fail.FailDialog.activeSelf);
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);
	}

	[Fact]
	public void RocksFailTheLevel() {
		var fail = LevelFail();
		var rock = new GameObject("Rock").AddComponent<RockCollideScript>();
		rock.YouCrashed = Obj("YouCrashed", false);
		Run(1);
		rock.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Body("Ship") });
		Assert.True(rock.YouCrashed.activeSelf);
		Assert.Equal(0.25f, Time.timeScale);
		// At 0.25, three frames make 0.75 s and the fourth 1.0 s.
		Run(3);
		Assert.False(fail.FailDialog.activeSelf);
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);

		// After the reload, a trigger from the Player fails the level at once, with no frame run.
		Application.LoadLevel("Level1");
		fail = LevelFail();
		new GameObject("Rock").AddComponent<RockCollideScript>().gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		Assert.True(fail.FailDialog.activeSelf);
	}

	[Fact]
	public void TrafficPausesForThePlayerAndACrashFails() {
		var fail = LevelFail();
		var car = new GameObject("TrafficCar");
		var move = car.AddComponent<splineMove>();
		var body = car.AddComponent<Rigidbody>();
		body.isKinematic = true;
		var traffic = car.AddComponent<TrafficScript>();
		traffic.YouCrashed = Obj("YouCrashed", false);
		var player = Body("Player");
		// splineMove starts Moving, its enum's first value, so Pause here and Resume on exit both
		// take effect.
		car.SendMessage("OnTriggerEnter", player);
		Assert.Equal(splineMove.MoveState.Paused, move.state);
		car.SendMessage("OnTriggerExit", player);
		Assert.Equal(splineMove.MoveState.Moving, move.state);

		// Without isHitGameOver, a hit only stops the car and makes its body non-kinematic; three
		// frames show no crash or fail.
		car.SendMessage("OnCollisionEnter", new Collision { collider = player });
		Assert.Equal(splineMove.MoveState.Stopped, move.state);
		Assert.False(body.isKinematic);
		Run(3);
		Assert.False(traffic.YouCrashed.activeSelf);
		Assert.False(fail.FailDialog.activeSelf);

		traffic.isHitGameOver = true;
		car.SendMessage("OnCollisionEnter", new Collision { collider = player });
		Assert.True(traffic.YouCrashed.activeSelf);
		Assert.False(fail.GP_Controls.activeSelf);
		Assert.Equal(0.75f, Time.timeScale);
		// At 0.75, two frames make 1.5 s and the third 2.25 s, when the dialog shows and time
		// stops.
		Run(2);
		Assert.False(fail.FailDialog.activeSelf);
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PedestriansPauseForTheBusAndAHitFails() {
		var fail = LevelFail();
		var walker = new GameObject("Pedestrian");
		var move = walker.AddComponent<splineMove>();
		walker.AddComponent<PedestrianScript>();
		var bus = Body("Bus");
		walker.SendMessage("OnTriggerEnter", bus);
		Assert.Equal(splineMove.MoveState.Paused, move.state);
		walker.SendMessage("OnTriggerExit", bus);
		Assert.Equal(splineMove.MoveState.Moving, move.state);
		Run(1);
		Assert.False(fail.FailDialog.activeSelf);

		// With a hit between enter and exit, the exit no longer resumes the walker, and the next
		// frame fails the level.
		walker.SendMessage("OnTriggerEnter", bus);
		walker.SendMessage("OnCollisionEnter", new Collision { collider = bus });
		walker.SendMessage("OnTriggerExit", bus);
		Assert.Equal(splineMove.MoveState.Paused, move.state);
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);
		Assert.True(walker.GetComponent<PedestrianScript>().GameOver);

		Application.LoadLevel("Level1");
		fail = LevelFail();
		// The idle pedestrian has no splineMove here; one frame after the collision, the level
		// fails.
		var idle = new GameObject("Idle");
		idle.AddComponent<PedestrianIdleScript>();
		idle.SendMessage("OnCollisionEnter", new Collision { collider = Body("Player") });
		Run(1);
		Assert.True(fail.FailDialog.activeSelf);
		Assert.True(idle.GetComponent<PedestrianIdleScript>().GameOver);
	}
}
