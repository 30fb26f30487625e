using UnityEngine;

public class Rotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// No loop type is set, so it tilts to +5 and then makes one long eased spin toward -15000
		// degrees.
		this.gameObject.transform.Rotate (new Vector3 (0, 0, 5));
		iTween.RotateTo (this.gameObject, iTween.Hash ("z", -15000f, "speed", 20.0f, "easeType", iTween.EaseType.easeInOutCubic));	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
