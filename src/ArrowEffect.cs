/*
 * Pulses the object's x scale toward 0.98 and back forever, using an eased ping-pong tween.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {
	
	// Use this for initialization

	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.98,  "loopType", iTween.LoopType.pingPong,"speed", .1f, "easeType", iTween.EaseType.easeInOutCubic));
	}
	

	void Update () {
		
	}
}
