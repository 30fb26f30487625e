/*
 * Shows a join button while the vehicle is inside a trigger tagged Joint. A press moves quadbike
 * to a fixed pose, turns controls off through controloff and swaps cart for cart1.
 */
using UnityEngine;

public class joint : MonoBehaviour {

	public GameObject jointbtn;
	public GameObject cart;
	public GameObject cart1;
	public GameObject quadbike;

	void Start () {
	
	}
	

	void Update () {
	
	}

	public void OnTriggerEnter(Collider coll){
		if (coll.tag=="Joint") {
			jointbtn.SetActive (true);
			GameManager.Instance.point = 2;
		}
	}

	/// <summary>
	/// Any collider that leaves resets point and hides the button, whatever its tag.
	/// </summary>
	public void OnTriggerExit(Collider co){
		GameManager.Instance.point = 0;
		jointbtn.SetActive (false);
	}

	public void joing(){
		GameManager.Instance.point = 2;
		jointbtn.SetActive (false);
		quadbike.transform.localPosition = new Vector3 (1287.567f, 703.8f, -385.447f);
		quadbike.transform.localRotation = Quaternion.Euler(0, 178.8f, 0);

		GameObject.Find ("GamePlay").GetComponent<controloff> ().off ();
		cart.SetActive (false);
		cart1.SetActive (true);
	}
}
