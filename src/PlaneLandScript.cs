/*
 * Watches for an object whose root is named AircraftPropeller staying in this trigger, and acts
 * once the Plane's speed is 1 or less. With isReturn set, it stops the plane, enables the
 * return-leg objects and points ArrowParent's LookAtScript at FinalRunway. Otherwise it completes
 * the level. GameOver makes either branch run only once.
 */
using UnityEngine;

public class PlaneLandScript : MonoBehaviour {
	public bool GameOver;
	public GameObject Plane;
	public GameObject GP_Controls;
	public GameObject FinalRunway;
	public GameObject FinalRunwayArrow;
	public GameObject NewObj;
	public GameObject Throttle;

	public bool isReturn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if (isReturn)
		{
			if (other.collider.transform.root.name == "AircraftPropeller")
			{
				if (Plane.rigidbody.velocity.magnitude <= 1 && !GameOver)
				{
					GameOver = true;
					print("plane has landed and velocity is: " + Plane.rigidbody.velocity.magnitude);
					// Zeroing the velocity clears the leftover speed of up to 1 that the check
					// allows.
					Plane.rigidbody.velocity = Vector3.zero;
					GP_Controls.SetActive(true);
					NewObj.SetActive(true);
					FinalRunway.SetActive(true);
					FinalRunwayArrow.SetActive(true);

					GameObject.Find("ArrowParent").GetComponent<LookAtScript>().target = FinalRunway;
				}
			}
		}
		else
		{
			if (other.collider.transform.root.name == "AircraftPropeller")
			{	
				print("plane has landed and velocity is: " + Plane.rigidbody.velocity.magnitude);
				if (Plane.rigidbody.velocity.magnitude <= 1 && !GameOver) 
				{
					GameOver = true;
					GameObject.Find("LevelComplete").GetComponent<LevelCompleteScript>().CompleteCall();
				}
			}
		}
	}
}
