using UnityEngine;

/// <summary>
/// On CraneControls. Each flag is set while its crane button (RR, RL, Down, MoveR, MoveL) is held;
/// the magnet scripts call StopAllActions when the magnet meets a Stopper.
/// </summary>
public class CraneControlScript : MonoBehaviour {

	public bool isRR, isRL, isDown, isMoveR, isMoveL;

	public void StopAllActions()
	{
		isRR = false;
		isRL = false;
		isDown = false;
		isMoveR = false;
		isMoveL = false;
	}
}
