/*
 * Turns the object about its local z axis to 1080 degrees, three full turns, and repeats from the
 * start forever.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {
	float posit;
	void Start () {
		this.gameObject.transform.Rotate (new Vector3(0,0,0));
		iTween.RotateTo(this.gameObject,iTween.Hash("z",1080f,"loopType", iTween.LoopType.loop,"islocal",true, "speed", 5.0f, "easeType", iTween.EaseType.easeInOutCubic));	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
