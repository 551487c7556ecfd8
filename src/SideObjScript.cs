using UnityEngine;

/// <summary>
/// A side-objective zone. A vehicle whose root is tagged Bus or Player entering the trigger marks
/// it entered and completed; SportsCarScipt, TruckCountScript and MoveToCarScript read the flags.
/// </summary>
public class SideObjScript : MonoBehaviour {

	public bool enteredOnce;
	public bool Completed;

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.transform.root.tag == "Bus" || other.collider.transform.root.tag == "Player")
		{
			enteredOnce = true;
			Completed = true;
		}
	}
}
