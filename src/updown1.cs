using UnityEngine;

public class updown1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Waits 5 seconds, then swings to a local x of 80 and back again forever.
		iTween.RotateTo(gameObject,iTween.Hash("x",80f,"islocal",true,"speed",30f,"delay",5f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
