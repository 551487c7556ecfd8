using UnityEngine;
using UnityEngine.UI;

public class ThrottleVal : MonoBehaviour {


	public GameObject Slider;
	public bool ResetValue;
	public float speed;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

				if (ResetValue == true) {
			
						// Moves the value toward zero by speed each frame, not past it; within
						// ±0.02 it snaps to exactly zero and stops.
						if (Slider.GetComponent<Slider> ().value > 0.02f) {
			
								Slider.GetComponent<Slider> ().value = Mathf.Max(Slider.GetComponent<Slider> ().value - speed, 0);
						}
						else if (Slider.GetComponent<Slider> ().value < -0.02f) {
			
							Slider.GetComponent<Slider> ().value = Mathf.Min(Slider.GetComponent<Slider> ().value + speed, 0);
						} else {
					Slider.GetComponent<Slider> ().value = 0;
					ResetValue = false;
						}


		}

}
	
		public void OnRelease () {
			
			
			
			
			// A slider already at zero needs no spring-back.
			if (Slider.GetComponent<Slider> ().value != 0) {
			ResetValue = true;}
			
		}
	}			
