/*
 * Bobs the object between its start position and 0.2 units lower, taking half a second each way,
 * forever.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (this.gameObject.transform.position.x, this.gameObject.transform.position.y - 0.2f, this.gameObject.transform.position.z), "easeType", iTween.EaseType.easeOutQuad, "time",0.5f ,"loopType", iTween.LoopType.pingPong));
	}
	

}
