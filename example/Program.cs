// Starts the game: does the engine's part for the first scene, the main menu. It loads the scene,
// runs frames, delivers the car's arrival at the parking zone as the engine's physics would, and
// presses Play. The game's behaviour stays in src/.
using System;
using System.Linq;
using UnityEngine;

EngineHost.Levels = MainMenuScene.BuildList;
var scene = new MainMenuScene();

string shown = "";
for (int second = 1; second <= 40; second++) {
	if (second == 30) {
		Console.WriteLine("The car reaches the parking zone");
		scene.ParkingZone.SendMessage("OnTriggerEnter", scene.CarCollider);
	}
	EngineHost.Frame(1f);
	var now = string.Join(", ", scene.Cameras.Where(c => c.activeSelf).Select(c => c.name));
	if (now != shown) Console.WriteLine(second + " s: cameras on: " + now);
	shown = now;
}
Console.WriteLine(scene.Cameras[4].activeSelf ? "The boat camera took over" : "The boat camera is still off");

scene.MainMenu.playButton();
Console.WriteLine("Play loaded level " + Application.loadedLevelName);
