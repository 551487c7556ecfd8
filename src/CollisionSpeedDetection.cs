using UnityEngine;

public class CollisionSpeedDetection : MonoBehaviour {


	public GameObject Plane;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}


	void OnCollisionEnter(Collision other){
		
		
		// Logs Plane's speed, not necessarily this object's; Plane needs a Rigidbody.
		print (Plane.GetComponent<Rigidbody> ().velocity.magnitude);
		
		
	}
}
