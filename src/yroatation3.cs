/*
 * Loops a slow linear iTween spin about the local y axis, speed 25.
 */
using UnityEngine;

public class yroatation3 : MonoBehaviour {
	
	void Start () {

		iTween.RotateTo(this.gameObject, iTween.Hash("y",1080f, "loopType", iTween.LoopType.loop,"speed", 25f,"islocal",true, "easeType", iTween.EaseType.linear));

	}
	
	void Update () {
		
		
	}
}
