// Stand-in of the Unity engine for this project: NavMeshAgent walking a straight line to its destination, at speed, as time passes; there is no navigation mesh.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		bool hasPath;
		Vector3 target;
		float seen;

		public float speed { get; set; } = 3.5f;
		public float acceleration { get; set; } = 8f;
		public float angularSpeed { get; set; } = 120f;

		// 0 until a destination is set.
		public float remainingDistance { get { Walk(); return hasPath ? Vector3.Distance(transform.position, target) : 0f; } }

		public bool SetDestination(Vector3 target)
		{
			Walk();
			this.target = target;
			hasPath = true;
			return true;
		}

		// Moves the transform by the time passed since the agent was last asked about.
		void Walk()
		{
			float dt = Time.time - seen;
			seen = Time.time;
			if (!hasPath || !isActiveAndEnabled) return;
			Vector3 d = target - transform.position;
			float step = speed * dt, left = d.magnitude;
			transform.position = left <= step ? target : transform.position + d / left * step;
		}
	}
}
