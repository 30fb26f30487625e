/*
 * Scales the object to 1.05 and back, taking 0.5 seconds each way, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.05f,"y", 1.05f,"z",1.05f,"time", 0.5f,"easetype",iTween.EaseType.easeInOutSine, "loopType",iTween.LoopType.pingPong ));
	}
	
}
