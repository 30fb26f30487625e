/*
 * Spins the object about its x axis at the car's speed and shows four spray particles while the
 * car moves through water.
 */
using UnityEngine;

public class yroatation : MonoBehaviour {

	public GameObject player;
	public GameObject[] particles;
	public float speed;

	void Start () {
		
		speed = 0;
	
	}
	
	void Update () {

		// Rotate turns by speed degrees per frame, so a faster car spins the object faster.
		speed = player.GetComponent<RCC_CarControllerV3>().speed;

		// Above 2.5 in water with neither direction flag set, or at exactly 2.5 in water, no
		// branch runs and the particles keep their last state.
		if (player.GetComponent<RCC_CarControllerV3>().speed > 2.5 && GameManager.Instance.forwrad == true  && GameManager.Instance.water == true) {

			this.gameObject.transform.Rotate(Vector3.right * speed);

			particles [0].SetActive (true);
			particles [1].SetActive (true);
			particles [2].SetActive (true);
			particles [3].SetActive (true);

		} else if (player.GetComponent<RCC_CarControllerV3>().speed > 2.5 && GameManager.Instance.backward == true  && GameManager.Instance.water == true) {

			this.gameObject.transform.Rotate(Vector3.left * speed);

			particles [0].SetActive (true);
			particles [1].SetActive (true);
			particles [2].SetActive (true);
			particles [3].SetActive (true);

		}

		// Slow in water, or out of the water at any speed, the spray goes off.
		else if (player.GetComponent<RCC_CarControllerV3>().speed < 2.5  || GameManager.Instance.water == false) {
		
			particles [0].SetActive (false);
			particles [1].SetActive (false);
			particles [2].SetActive (false);
			particles [3].SetActive (false);

		}




	}
}
