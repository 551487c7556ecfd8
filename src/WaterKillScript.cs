/*
 * When a bus or player enters this water trigger, it disables the active MC and slows the game.
 * After a delay it shows the level-fail screen.
 */
using UnityEngine;
using System.Collections;

public class WaterKillScript : MonoBehaviour {

	bool GameOver;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if ((other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player") && !GameOver) {
			GameOver = true;

						// Only the first of MC, MC2 and MC3 that is found gets the message.
						if (GameObject.Find ("MC")) {
								GameObject.Find ("MC").SendMessage ("DisableSF");
						} else if (GameObject.Find ("MC2")) {
								GameObject.Find ("MC2").SendMessage ("DisableSF");
		
		
						}else if (GameObject.Find ("MC3")) {
							GameObject.Find ("MC3").SendMessage ("DisableSF");	
						}
			Time.timeScale=0.33f;
			StartCoroutine (CallFail ());

				}
}

		IEnumerator CallFail () {

// Scaled time at 0.33 makes this wait about three real seconds.
yield return new WaitForSeconds (1.0f);
			GameObject.Find ("LevelFail").GetComponent<FailScript> ().FailClick ();}

}
