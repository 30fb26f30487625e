using UnityEngine;

/// <summary>
/// Sends this object's NavMeshAgent toward target every frame, so it follows a moving target.
/// </summary>
public class finding : MonoBehaviour
{
    public Transform target;
    private UnityEngine.AI.NavMeshAgent agent;

    // Use this for initialization
    void Start ()
	{
	// The agent must be on the same object, and target must be set in the Inspector; either one
	// missing throws in Update.
	agent = GetComponent<UnityEngine.AI.NavMeshAgent> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
			agent.SetDestination (target.position);
		
	}
}
