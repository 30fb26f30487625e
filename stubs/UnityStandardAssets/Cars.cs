// Stand-in for Unity's Standard Assets car scripts: behaviours that can be turned on and off. No car
// is driven.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
	}

	public class CarAIControl : MonoBehaviour
	{
	}
}
