/*
 * Every frame, stops or restarts this object's spline movement based on its straight-line distance
 * to the player object.
 */
using UnityEngine;

public class trafficdistance : MonoBehaviour {
    private float y_euler;
    private float X_euler;
    private float xDist;
    private float zDist;
	public GameObject player;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		zDist = Vector3.Distance (player.transform.position, this.gameObject.transform.position);
		y_euler = player.transform.eulerAngles.y  - this.gameObject.transform.eulerAngles.y;

		// Under 5 units the movement pauses; at 5 or more it resumes, and both calls repeat each
		// frame.
		if(zDist < 5){
			this.gameObject.GetComponent<SWS.splineMove>().Pause(0f);
		}
		else{
			this.gameObject.GetComponent<SWS.splineMove>().Resume();
		}
	}
}
