/*
 * Every frame switches the part object on and then straight back off.
 */
using UnityEngine;


public class boas : MonoBehaviour {

	public GameObject part;
	public GameObject car;

	void Start () {
	
	}

	void Update () {


		part.SetActive (true);	
		part.SetActive (false);


	}
}
