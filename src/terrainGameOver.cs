using UnityEngine;

public class terrainGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Empty trigger handler; touching this collider has no effect.
	/// </summary>
	void OnTriggerEnter (Collider other){

	}

	// Update is called once per frame
	void Update () {

	}
}
