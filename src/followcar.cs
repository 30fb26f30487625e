using UnityEngine;

/// <summary>
/// Re-paths a NavMeshAgent every frame, so the chase follows the truck as it moves.
/// </summary>
public class followcar : MonoBehaviour
{

    public GameObject truck;
    public GameObject car;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        car.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(truck.transform.position);
    }
}
