// Stand-in for Unity's NavMeshAgent: there is no navigation mesh, so the agent keeps the destination
// it is given. A plain replacement, not Unity.
namespace UnityEngine.AI
{
	public sealed class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; private set; }

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}
