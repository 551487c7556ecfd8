// Stand-in for the path-mover asset's SWS.splineMove: keeps whether its object is moving, paused
// or stopped. No path is followed; nothing in the game's scripts names one.
using UnityEngine;

namespace SWS {

	public class splineMove : MonoBehaviour {
		public enum MoveState { Moving, Paused, Stopped }

		public MoveState state;

		public void Pause() {
			if (state == MoveState.Moving) state = MoveState.Paused;
		}

		public void Resume() {
			if (state == MoveState.Paused) state = MoveState.Moving;
		}

		public void Stop() { state = MoveState.Stopped; }
	}
}
