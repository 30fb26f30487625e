/*
 * Loops a linear iTween spin about the local z axis, speed 50.
 */
using UnityEngine;

public class zroatation3 : MonoBehaviour {
	
	void Start () {

		iTween.RotateTo(this.gameObject, iTween.Hash("z",1080f,"loopType", iTween.LoopType.loop,"speed", 50f,"islocal",true, "easeType", iTween.EaseType.linear));

	}
	
	void Update () {
		
		
	}
}
