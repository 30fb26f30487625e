/*
 * On levels 1 and 6, moves this object along local z to 610 at speed 1. On level 10 it first
 * activates lady, then moves the same way.
 */
using UnityEngine;

public class walk : MonoBehaviour {
	public GameObject lady;

	// Use this for initialization
	void Start () {
	
		if (GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 6) {
						iTween.MoveTo (gameObject, iTween.Hash ("z", 610f, "islocal", true, "speed", 1f, "easeType", iTween.EaseType.linear));
		}
		else if(GameManager.Instance.i_CurrentLevel==10){
			lady.SetActive(true);
			iTween.MoveTo (gameObject, iTween.Hash ("z", 610f, "islocal", true, "speed", 1f, "easeType", iTween.EaseType.linear));
		}
	}
	
	// Update is called once per frame
	void Update (){
			
		}
}
