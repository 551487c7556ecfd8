using UnityEngine;
using System.Collections;

public class BoatBodyTriggerOnOff : MonoBehaviour {

	public GameObject BoatBody;

	// Use this for initialization
	void Start () {

		StartCoroutine(TriggerOnOff());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator TriggerOnOff(){

		// Uses scaled time, so with Time.timeScale at zero the body stays a trigger.
		yield return new WaitForSeconds(3f);

		BoatBody.GetComponent<BoxCollider>().isTrigger = false;

	}
}
