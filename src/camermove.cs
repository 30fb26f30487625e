using UnityEngine;

public class camermove : MonoBehaviour {

	public float speed;

	public Transform traget;
	 void Start () {
	
		// Scaled once here, so each frame moves by this fixed amount.
		speed = speed * Time.deltaTime;

	
	}
	
	
	 void Update () {

		transform.Translate(Vector3.right * speed);


		transform.LookAt (traget);
		
	}
}
