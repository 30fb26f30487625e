using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Tilts to +5 degrees first so the ping-pong swings between +5 and -5.
		this.gameObject.transform.Rotate (new Vector3(0,0,5));
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-5f, "loopType", iTween.LoopType.pingPong,"speed", 45.0f, "easeType", iTween.EaseType.easeInOutCubic));	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
