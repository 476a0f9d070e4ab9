// Replacement for the SWS waypoint movement asset: PathManager holds a path's waypoints and
// splineMove walks its object along them, at its speed, in Update.
using UnityEngine;

namespace SWS {

	public class PathManager : MonoBehaviour {
		public Transform[] waypoints;
	}

	public class splineMove : MonoBehaviour {
		public PathManager path;
		public float speed = 5f;
		int current;
		bool moving;

		// Enabling the component sets the object off along its path.
		void Start ()
		{
			StartMove ();
		}

		public void StartMove ()
		{
			current = 0;
			restart_current_point ();
		}

		public void Pause ()
		{
			moving = false;
		}

		public void Resume ()
		{
			moving = true;
		}

		/// <summary>
		/// Moves again from the waypoint last reached.
		/// </summary>
		public void restart_current_point ()
		{
			transform.position = path.waypoints [current].position;
			moving = true;
		}

		void Update ()
		{
			if (!moving || current + 1 >= path.waypoints.Length)
				return;
			Vector3 next = path.waypoints [current + 1].position;
			float distance = Vector3.Distance (transform.position, next);
			float step = speed * Time.deltaTime;
			if (distance <= step) {
				transform.position = next;
				current++;
			} else {
				transform.position = transform.position + (next - transform.position) * (step / distance);
			}
		}
	}
}
