/*
 * Points this object's tk2dButton at players[GameManager.Instance.carsno] for carsno 0 to 3. Any
 * other carsno leaves the button's existing target unchanged.
 */
using UnityEngine;

public class objref : MonoBehaviour
{
	public GameObject[] players;

	void Start ()
	{
		if (GameManager.Instance.carsno == 0) {
			gameObject.GetComponent<tk2dButton> ().targetObject = players [0];
		} else if (GameManager.Instance.carsno == 1) {
			gameObject.GetComponent<tk2dButton> ().targetObject = players [1];
		} else if (GameManager.Instance.carsno == 2) {
			gameObject.GetComponent<tk2dButton> ().targetObject = players [2];
		} else if (GameManager.Instance.carsno == 3) {
			gameObject.GetComponent<tk2dButton> ().targetObject = players [3];
		}
	}

	void Update ()
	{
	}
}
