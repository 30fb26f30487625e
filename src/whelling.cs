/*
 * Loops a linear iTween spin about the local z axis toward -1080 degrees.
 */
using UnityEngine;

public class whelling : MonoBehaviour {
		

	void Start () {

		iTween.RotateTo(this.gameObject, iTween.Hash("z",-1080f, 
			"loopType", iTween.LoopType.loop,
			"speed", 500f,"islocal",true, "easeType", iTween.EaseType.linear));

	}
	
	void Update () {

	
	}
}
