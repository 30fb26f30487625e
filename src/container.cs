using UnityEngine;

public class container : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Ping-pongs local y toward 3.7 at 0.25 units per second for a floating bob.
		iTween.MoveTo(this.gameObject, iTween.Hash("y",3.7f, "loopType", iTween.LoopType.pingPong, "islocal",true,"speed",0.25f,"easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {

		 // Sin returns radians-scale values, so tilt swings only about plus or minus 1 degree.
		 this.transform.localEulerAngles = new Vector3( Mathf.Sin(Time.time * 7), 0, Mathf.Sin(Time.time * 7));
	
	}
}
