using UnityEngine;

public class zroatation2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
								// -1080 degrees is three whole backward turns, so each loop
								// restart is seamless.
								iTween.RotateTo (this.gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 50f, "islocal", true, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
