/*
 * Shows the brake button while this trigger touches any collider whose root object is not tagged
 * Player, and hides it again when such a collider leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroundDetection : MonoBehaviour {

	public Image BrakeButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		if (other.collider.transform.root.tag != "Player") {

			print ("Plane is on Ground");
			BrakeButton.enabled = true;

		}

	}

	
	void OnTriggerExit(Collider other){

		if (other.collider.transform.root.tag != "Player") {
			
			print ("Plane is in Air");
			BrakeButton.enabled = false;
			
		}
		
	}


}
