/*
 * Walks a pedestrian to the car once the SideObj trigger has fired, and on touching the bus shows
 * a popup with the Yummy text and deactivates itself.
 */
using UnityEngine;

public class MoveToCarScript : MonoBehaviour {
	public GameObject Car;
	public GameObject SideObj;
	public GameObject  Obj;
	public UnityEngine.UI.Text ObjText;
	public string Yummy;
	
	public float WalkSpeed;

	public bool WalkOnce;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(SideObj.GetComponent<SideObjScript>().enteredOnce && !WalkOnce)
		{

			gameObject.GetComponent<Animator>().SetBool("Delivering", true);
			gameObject.GetComponent<PedestrianIdleScript>().enabled = false;
			transform.LookAt(Car.transform.position);
			// Moves 0.01 × WalkSpeed units per frame, e.g. WalkSpeed 5 gives 0.05 per frame.
			gameObject.transform.Translate(Vector3.forward*0.01f*WalkSpeed);

		}
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.collider.transform.root.tag == "Bus")
		{

			Obj.SetActive(true);
			ObjText.text = Yummy;
			WalkOnce = true;
			gameObject.SetActive(false);
		}

	}
}
