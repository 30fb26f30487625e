using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	float time;
	public GameObject mate;
	bool check = false;
	void Start () {
	
	}

	// One blinking chain starts each time the script is turned on.
	void OnEnable () {
		check = true;
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps check set while the script is on, so the chain goes on restarting itself.
		check = true;
	}
	/// <summary>
	/// Only runs when check is set; each pass sets green then white for one second apiece and
	/// restarts itself.
	/// </summary>
	IEnumerator blinkEffect(){
		if (check) {
						this.mate.GetComponent<tk2dSprite> ().color = Color.green;
						yield return new WaitForSeconds (1f);
						this.mate.GetComponent<tk2dSprite> ().color = Color.white;
						yield return new WaitForSeconds (1f);
						StartCoroutine (blinkEffect ());
						check = false;
				}
	
	}

	IEnumerator blinkEffect1(){
		this.mate.GetComponent<tk2dSprite> ().color = Color.yellow;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (blinkEffect ());
		
	}
}
