/*
 * Controls a traffic vehicle that follows an SWS spline. It pauses while a bus or player is inside
 * its trigger and resumes when they leave. On a collision it stops and hands its body to physics,
 * and it may also start the level-fail sequence.
 */
using UnityEngine;
using System.Collections;

public class TrafficScript : MonoBehaviour {


	public bool isHit;
	public bool GameOver;
	public GameObject YouCrashed;
	public bool isHitGameOver; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){


		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player" ) {
			GetComponent<SWS.splineMove> ().Pause ();

		}
}

    void OnTriggerExit(Collider other){


		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player" ) {
			// After a collision the vehicle stays stopped, even once the player has left the
			// trigger.
			if(isHit==false){
			GetComponent<SWS.splineMove>().Resume();
			}
		}
	}

    void OnCollisionEnter(Collision other){

        if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
        {
			// GameOver lets the crash sequence run only once. Without isHitGameOver, a hit only
			// stops the vehicle.
			if(isHitGameOver==true && GameOver==false){
			YouCrashed.SetActive(true);
				Time.timeScale=0.75f; 
			GameOver=true;

				isHit=true;
				rigidbody.isKinematic=false;
				GetComponent<SWS.splineMove> ().Stop ();

                GameObject.Find("GP_Controls").SetActive(false);
			StartCoroutine(DelayFail());}
			else{
				isHit=true;
				rigidbody.isKinematic=false;
				GetComponent<SWS.splineMove> ().Stop ();}
		}
	}

		IEnumerator DelayFail () {
			
			
			// This wait uses scaled time, so at a time scale of 0.75 it lasts about 2.67 real
			// seconds.
			yield return new WaitForSeconds (2.0f);
			GameObject.Find ("LevelFail").GetComponent<FailScript> ().FailClick ();
			Time.timeScale=0; 
		}

	void OnCollisionExit(Collision other){

}
}
