// Stand-in for the Realistic Car Controller kit (RCC): it holds what the game's scripts set and read.
// No car is simulated.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl = true;
	public float speed;
}

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	/// <summary>Which of the kit's camera modes shows: ChangeCamera steps to the next.</summary>
	public int cameraMode;

	public void ChangeCamera () => cameraMode++;
}

public class RCC_Settings : ScriptableObject
{
	static RCC_Settings settings;

	public static RCC_Settings instance => settings ??= new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
