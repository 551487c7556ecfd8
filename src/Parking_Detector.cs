using UnityEngine;

public class Parking_Detector : MonoBehaviour {

	private bool once;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// once limits the report to the first collider whose root is tagged Bus.
	/// </summary>
	void OnTriggerEnter(Collider col){
		
		if (col.transform.root.tag == "Bus" && !once) {

			once = true;
		
		GameObject.Find("MM_Animation_Handler").GetComponent<MM_Animation_Handler>().car_has_parked_in_place();
			
			
			}

	}

}
