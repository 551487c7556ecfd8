/*
 * Runs the main-menu camera show. A coroutine started on wake cycles four car cameras on fixed
 * waits until car_has_parked_in_place is called. It then hides the car, switches to the boat
 * camera, starts the boat's spline movement and ends. The parked flag is read only at the start of
 * each camera step, so the switch waits for the current step's delay to pass.
 */
using UnityEngine;
using System.Collections;

public class MM_Animation_Handler : MonoBehaviour {

	private bool car_has_parked;

	private bool once;

	private GameObject car_camera1;

	private GameObject car_camera2;

	private GameObject car_camera3;

    private GameObject car_camera4;

    private GameObject boat_camera1;

	private GameObject car;

	private Transform camera_position1;

	private bool in_pos1;


	/// <summary>
	/// GameObject.Find returns only active objects, so the car and all five cameras must be active
	/// in the scene when this runs.
	/// </summary>
	void Awake (){

		car = GameObject.Find ("Sport Coupe_main_menu");

		car_camera1 = GameObject.Find ("car_camera_1");

		car_camera2 = GameObject.Find ("car_camera_2");

		car_camera3 = GameObject.Find ("car_camera_3");

        car_camera4 = GameObject.Find("car_camera_4");

		boat_camera1 = GameObject.Find ("boat_camera1");

		car_camera1.SetActive (true);

		car_camera2.SetActive (false);

		car_camera3.SetActive (false);

		car_camera4.SetActive (false);

		boat_camera1.SetActive (false);

		StartCoroutine (car_camera_changer());


	}

	IEnumerator car_camera_changer(){


		while (true) {
			
			print("in while loop");
			
			if (!car_has_parked) {
				
				yield return new WaitForSeconds(4f);
				
				car_camera1.SetActive(false);
				
				car_camera2.SetActive(true);
				
				car_camera3.SetActive(false);
				
			}
			
			
			if (!car_has_parked) {
				
				yield return new WaitForSeconds(4f);
				
				car_camera1.SetActive(false);
				
				car_camera2.SetActive(false);
				
				car_camera3.SetActive(true);
				
			}
			

            if (!car_has_parked)
            {
				// Alternates the last step across loops: the first pass keeps camera 3 and sets
				// in_pos1, and every later pass shows camera 4 instead.
				if (in_pos1){

                    car_camera3.SetActive(false);

                    car_camera4.SetActive(true);

                }

				if (!in_pos1){

					in_pos1 = true;
					
					car_camera3.SetActive(true);

                    car_camera4.SetActive(false);

                }

				yield return new WaitForSeconds(6f);

				car_camera1.SetActive (true);
				
				car_camera2.SetActive (false);
				
				car_camera3.SetActive (false);

				car_camera4.SetActive (false);

            } else
            {
				
				// Reached once parking is seen; the break ends the coroutine, so the menu stays on
				// the boat camera.
				car_camera1.SetActive (false);

				car_camera2.SetActive (false);

				car_camera3.SetActive (false);

                car_camera4.SetActive (false);

                car.SetActive(false);

				boat_camera1.SetActive(true);

                GameObject.Find("Boat_movement").GetComponent<SWS.splineMove>().enabled = true;
				GameObject.Find("down_con").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("down_con").GetComponent<MeshCollider>().enabled = false;

				print("breaking while loop");

				break;
				
			}



			
		}



	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	// once is set together with the parked flag and is cleared here on the next frame; nothing
	// else in this class reads it.
	if (once && car_has_parked) {

			once = false;

			                }


	}

	public void car_has_parked_in_place(){

		car_has_parked = true;

		once = true;

	}



}
