using UnityEngine;

/// <summary>
/// On ArrowParent. Turns the arrow toward target each frame; PlaneLandScript sets the target to
/// the final runway.
/// </summary>
public class LookAtScript : MonoBehaviour {

	public GameObject target;

	void Update () {

		if (target) {

			transform.LookAt(target.transform.position);

		}

	}
}
