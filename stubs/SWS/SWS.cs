// Stand-in for the Simple Waypoint System kit (SWS): a path mover that keeps its paused state and
// speed. No path is followed. Written from the game's calls.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed = 5;
		public bool paused { get; private set; }

		/// <summary>Pauses the move; for a positive time it resumes by itself after that long.</summary>
		public void Pause (float seconds = 0)
		{
			paused = true;
			if (seconds > 0) Invoke ("Resume", seconds);
		}

		public void Resume () => paused = false;
		public void ChangeSpeed (float value) => speed = value;
	}

	public class PathManager : MonoBehaviour
	{
	}
}
