/*
 * Pauses this pedestrian's splineMove path while a Bus- or Player-rooted object is inside its
 * trigger, and resumes on exit. A collision with either sets isHit, and Update then fails the
 * level once, using GameOver as a guard.
 */
using UnityEngine;
using SWS;

public class PedestrianScript : MonoBehaviour {
	public bool isHit;
	public bool GameOver;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isHit && !GameOver) 
		{
			GameObject.Find("LevelFail").GetComponent<FailScript>().FailClick();
			GameOver = true;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
		{
			GetComponent<splineMove>().Pause();
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
		{
			// A pedestrian that has been hit stays paused.
			if (!isHit) 
			{
				GetComponent<splineMove>().Resume();
			}
		}
	}

	void OnCollisionEnter(Collision other)
	{		
		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
		{
			isHit = true;
		}
	}

	void OnCollisionExit(Collision other)
	{
	}
}
