using UnityEngine;

public class timescale : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Scales the object to 2.9 on every axis over one second, ping-ponging forever with an
		// elastic ease.
		iTween.ScaleTo (gameObject, iTween.Hash("x",2.9f,"y",2.9f,"z",2.9f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
