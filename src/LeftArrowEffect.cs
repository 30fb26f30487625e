using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// The target is taken once at Start, so the arrow slides 0.2 units right and back every
		// half second.
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (this.gameObject.transform.position.x + 0.2f, this.gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
