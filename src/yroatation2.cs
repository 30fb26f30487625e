/*
 * Loops a linear iTween spin about the local y axis toward 1080 degrees.
 */
using UnityEngine;

public class yroatation2 : MonoBehaviour {

	void Start () {

		iTween.RotateTo(this.gameObject, iTween.Hash("y",1080f, "loopType", iTween.LoopType.loop,"speed", 100f,"islocal",true, "easeType", iTween.EaseType.linear));

	}

	void Update () {
		
		
	}
}
