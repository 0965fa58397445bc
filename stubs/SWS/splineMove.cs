// Stand-in for SWS, the path-movement package: moves its object through its waypoints, one after the other.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public Transform[] waypoints;
		public float speed;
		int next = -1;

		public void StartMove()
		{
			next = 0;
		}

		void Update()
		{
			if (next < 0 || next >= waypoints.Length)
			{
				return;
			}
			transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
			if (Vector3.Distance(transform.position, waypoints[next].position) < 0.001f)
			{
				next++;
			}
		}
	}
}
