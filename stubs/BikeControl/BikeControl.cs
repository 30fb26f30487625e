// Stand-in for the bike-physics kit's controller: it holds the speed that the game's fuel gauge
// reads. No bike is simulated.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	public float speed;
}
