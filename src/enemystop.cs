using UnityEngine;
using SWS;

/// <summary>
/// Each frame, holds the path with Idle while either player is within 2.5 units, else resumes it with
/// Walk.
/// </summary>
public class enemystop : MonoBehaviour {
	public GameObject ani;
	private float xDist;
	private float zDist;
	private float y_euler;
	private float X_euler;
	public GameObject[] players;
	private bool check;
	private bool check1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		zDist= Vector3.Distance (players[0].transform.position, gameObject.transform.position);
		zDist= Mathf.Min (zDist, Vector3.Distance (players[1].transform.position, gameObject.transform.position));
		y_euler = players[0].transform.eulerAngles.y-gameObject.transform.eulerAngles.y;
		y_euler = players[1].transform.eulerAngles.y-gameObject.transform.eulerAngles.y;
		// After game over both movement and animation stay as last set.
		if(!GameManager.Instance.gameover){
			if (zDist <2.5f) {
				gameObject.GetComponent<splineMove> ().Pause (0);
				gameObject.GetComponent<Animation> ().Play ("Idle");
				gameObject.GetComponent<Animation> ().Stop ("Walk");
			} else {
				gameObject.GetComponent<splineMove> ().Resume ();
				gameObject.GetComponent<Animation> ().Play ("Walk");
				gameObject.GetComponent<Animation> ().Stop ("Idle");
			}
		}
	}
}
