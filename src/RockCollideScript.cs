/*
 * When a Ship-tagged root hits the rock, it calls DisableSF on MC if MC is found, shows
 * YouCrashed, slows time to 0.25 and fails the level after a delay. A Player-tagged root entering
 * the trigger fails the level at once at 0.1 speed.
 */
using UnityEngine;
using System.Collections;

public class RockCollideScript : MonoBehaviour {
	public GameObject YouCrashed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision other)
	{		
		if (other.collider.transform.root.tag == "Ship")
		{
			if (GameObject.Find("MC"))
			{
				GameObject.Find("MC").SendMessage("DisableSF");
			}
			YouCrashed.SetActive(true);
			Time.timeScale = 0.25f;
			YouCrashed.SetActive(true);
			StartCoroutine(CallFail());
		}
	}

	IEnumerator CallFail()
	{
		// This wait uses scaled time, so at 0.25 scale it lasts about four real seconds.
		yield return new WaitForSeconds (1);
		GameObject.Find("LevelFail").GetComponent<FailScript>().FailClick();
	}


	void OnTriggerEnter(Collider other)
	{		
		if (other.collider.transform.root.tag == "Player")
		{
			Time.timeScale = 0.1f;
			GameObject.Find("LevelFail").GetComponent<FailScript>().FailClick();
		}
	}
}
