/*
 * Keeps a UI slider between 0.1 and 0.75 whenever Forwad runs, after Start sets it to 0.35. Each
 * read fetches the Slider component from slid again, so slid must carry one.
 */
using UnityEngine;
using UnityEngine.UI;

public class shipconrols : MonoBehaviour {
	public GameObject slid;
	public GameObject car,car1;
	// Use this for initialization
	bool forwad;
	void Start () {
		// The start value 0.35 sits on the edge of the ranges checked later, and only the exact
		// equality test matches it.
		slid.GetComponent<Slider> ().value = 0.35f;
	}

	// Update is called once per frame
	void Update () {
		if (slid.GetComponent<Slider> ().value > 0.35f && slid.GetComponent<Slider> ().value < 0.5) {
			if (GameManager.Instance.cars == 0) {
			}
		} else if (slid.GetComponent<Slider> ().value > 0.5f && slid.GetComponent<Slider> ().value < 0.75f) {
			if (GameManager.Instance.cars == 0) {
			}
		}  else if (slid.GetComponent<Slider> ().value > 0.05f && slid.GetComponent<Slider> ().value < 0.35f) {
			if (GameManager.Instance.cars == 0) {
			}
		}
		if (slid.GetComponent<Slider> ().value == 0.35f) {
			if(GameManager.Instance.cars == 0){
			}
		}
	}


	public void Forwad(){
				if (slid.GetComponent<Slider> ().value > 0.5f && slid.GetComponent<Slider> ().value < 0.75f) {
						if (GameManager.Instance.cars == 0) {
						}
						if (GameManager.Instance.cars == 0) {
						}
				} else if (slid.GetComponent<Slider> ().value > 0.35f && slid.GetComponent<Slider> ().value < 0.5f) {
						if (GameManager.Instance.cars == 0) {
						}
						if (GameManager.Instance.cars == 0) {
						}
				} else if (slid.GetComponent<Slider> ().value > 0.1f && slid.GetComponent<Slider> ().value < 0.35f) {
						if (GameManager.Instance.cars == 0) {
						}
						if (GameManager.Instance.cars == 0) {
						}
				}
				// Lower clamp: a value of 0.05 is raised to 0.1 here.
				if (slid.GetComponent<Slider> ().value <= 0.1f) {
						slid.GetComponent<Slider> ().value = 0.1f;

						if (GameManager.Instance.cars == 0) {
						}

						if (GameManager.Instance.cars == 0) {
						}
				}
				// Upper clamp: a value of 0.9 is set back to 0.75, and both clamps can never apply
				// at once.
				if (slid.GetComponent<Slider> ().value >= 0.75f) {

						slid.GetComponent<Slider> ().value = 0.75f;
						if (GameManager.Instance.cars == 0) {
						}

						if (GameManager.Instance.cars == 0) {
						}

				}
		}

}
