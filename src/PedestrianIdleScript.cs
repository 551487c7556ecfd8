using UnityEngine;

public class PedestrianIdleScript : MonoBehaviour {
	public bool isHit;
	public bool GameOver;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fails the level once when hit; GameOver then stops repeats.
		if (isHit && !GameOver) 
		{
			GameObject.Find("LevelFail").GetComponent<FailScript>().FailClick();
			GameOver = true;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.transform.root.tag != "Bus" && other.collider.transform.root.tag == "Player")
		{
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.collider.transform.root.tag != "Bus" && other.collider.transform.root.tag == "Player")
		{
		}
	}

	void OnCollisionEnter(Collision other)
	{	
		// Root tag, so any child collider of a vehicle counts.
		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
		{
			isHit = true;
		}
	}

	void OnCollisionExit(Collision other)
	{
	}
}
