/*
 * Loops a linear iTween spin about the local z axis, speed 200.
 */
using UnityEngine;

public class zroatation1 : MonoBehaviour {

	void Start () {

		iTween.RotateTo(this.gameObject, iTween.Hash("z",1080f, "loopType", iTween.LoopType.loop,"speed", 200f,"islocal",true, "easeType", iTween.EaseType.linear));

	}

	void Update () {
		
		
	}
}
