/*
 * Flashes this text red then white, two seconds each, and starts a fresh cycle while
 * GameManager.Instance.blink is set.
 */
using UnityEngine;
using System.Collections;


public class Blinktext : MonoBehaviour {
	float time;
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator blinkEffect(){
		// The flag is read once per cycle, so once it is false no further cycle starts.
		if (GameManager.Instance.blink) {
						this.gameObject.GetComponent<tk2dTextMesh> ().color = Color.red;
						yield return new WaitForSeconds(2f);
						this.gameObject.GetComponent<tk2dTextMesh> ().color = Color.white;
						yield return new WaitForSeconds(2f);
						StartCoroutine (blinkEffect ());
				}
	
	}



	
}
