/*
 * Drives the crane magnet for loading the boat. Carrying a container onto a Boat collider reveals
 * the next boat box and counts the drop. The magnet follows MagnetPos each frame and halts the
 * controls at stoppers. The level ends two seconds after the delivery count equals
 * ContainerBoxes.Length.
 */
using UnityEngine;
using System.Collections;

public class MagnetPositionScript : MonoBehaviour {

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


		if (other.collider.tag == "Boat" && Magnet_Con.activeSelf) {


			isPick = false;
			isDrop = true;

			Magnet_Con.SetActive (false);

			// ContainerCount is both the index and the tally: the first drop shows BoatBoxes[0]
			// and makes the count 1, so BoatBoxes needs an entry for every drop.
			BoatBoxes[ContainerCount].SetActive(true);

			ContainerCount = ContainerCount + 1;

			            }

		
		// Inside stops a second stopper contact from repeating the halt; the exit handler clears
		// it and shows the buttons again.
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
