using UnityEngine;

public class xxroatation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
								// 10800 degrees is thirty whole turns, so each loop restart shows
								// no jump.
								iTween.RotateTo (this.gameObject, iTween.Hash ("x", 10800f, "loopType", iTween.LoopType.loop, "speed", 150f, "islocal", true, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
