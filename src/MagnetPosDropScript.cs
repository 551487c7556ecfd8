/*
 * Drives the crane magnet in the truck-loading scene. It follows MagnetPos every frame, picks up a
 * container on contact, unloads it onto an empty truck and counts deliveries. Touching a stopper
 * halts the crane and hides the move buttons until the magnet leaves it. When the delivery count
 * reaches the number of ContainerBoxes, the controls are hidden and the level-complete call
 * follows two seconds later.
 */
using UnityEngine;
using System.Collections;

public class MagnetPosDropScript : MonoBehaviour {

	public GameObject MagnetPos, Magnet_Con;

	public GameObject[] BoatBoxes;

	public GameObject[] ContainerBoxes;

	public int ContainerCount;

	public bool isPick, isDrop, GameOverOnce;

	public bool Inside;

	public GameObject RR, RL, Down, MoveR, MoveL;

	// Use this for initialization
	void Start () {

		transform.position = MagnetPos.transform.position;

		transform.localScale = Vector3.one;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.position = MagnetPos.transform.position;

		transform.localScale = Vector3.one;

		// GameOverOnce keeps this to one run; with an empty ContainerBoxes array both sides are
		// zero, so it fires on the first frame.
		if (ContainerCount == ContainerBoxes.Length && !GameOverOnce) {

			GameOverOnce = true;
			StartCoroutine(GameOverCall());

			GameObject.Find("GP_Controls").SetActive(false);


			}
	
	}

	IEnumerator GameOverCall(){
		
		yield return new WaitForSeconds(2.0f);
		
		GameObject.Find("LevelComplete").GetComponent<LevelCompleteScript>().CompleteCall();
		
		
	}

	void OnTriggerEnter(Collider other){

		print ("Enterado");

		if (other.collider.tag == "Con" && !Magnet_Con.activeSelf) {

						isPick = true;
						isDrop = false;

						other.gameObject.SetActive (false);


						Magnet_Con.SetActive (true);
				}

		// A truck accepts a container only while its own container is hidden and isLoaded is
		// false, so each truck takes one delivery.
		if (other.collider.tag == "Truck" && Magnet_Con.activeSelf &&
		    !other.transform.GetComponent<TruckContainerScript>().Container.activeSelf && !other.transform.GetComponent<TruckContainerScript>().isLoaded ) {
			
			print("Inside truck");
			
			isPick = false;
			isDrop = true;
			
			Magnet_Con.SetActive (false);
			
			other.transform.GetComponent<TruckContainerScript>().isLoaded = true;
			
			other.transform.GetComponent<TruckContainerScript>().Container.SetActive(true);

			other.transform.GetComponent<TruckContainerScript>().Arrow.SetActive(false);

			
			ContainerCount = ContainerCount + 1;
			
		}

		if (other.collider.tag == "Stopper" && !Inside) {

			GameObject.Find("CraneControls").GetComponent<CraneControlScript>().StopAllActions();
			
			RR.SetActive(false);
			RL.SetActive(false);
			Down.SetActive(false);
			MoveR.SetActive(false);
			MoveL.SetActive(false);

				Inside = true;

		}
	}

	
	void OnTriggerExit(Collider other){

		if (other.collider.tag == "Stopper" && Inside) {
			Inside = false;			

			RR.SetActive(true);
			RL.SetActive(true);
			Down.SetActive(true);
			MoveR.SetActive(true);
			MoveL.SetActive(true);

		}
	}

}
