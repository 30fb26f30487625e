// Stand-in for the traffic-system kit (TSTrafficAI, TSSimpleCar_Wheel) and its Mecanim Locomotion
// helper: they hold what the game's scripts set and read. No traffic is simulated.
using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
	public float AntiRollBarForce;
	public float compression;
}

public class TSTrafficAI : MonoBehaviour
{
	public delegate void OnUpdateAIDelegate (float steering, float brake, float throttle, bool isUpSideDown);
	public delegate void UpdateCarSpeedDelegate (out float speed);

	public OnUpdateAIDelegate OnUpdateAI;
	public UpdateCarSpeedDelegate UpdateCarSpeed;
}

public class Locomotion
{
	public Locomotion (Animator animator)
	{
	}

	public float speed { get; private set; }
	public float direction { get; private set; }

	public void Do (float speed, float direction)
	{
		this.speed = speed;
		this.direction = direction;
	}
}
