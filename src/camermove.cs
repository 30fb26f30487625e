using UnityEngine;

public class camermove : MonoBehaviour {

	public float speed;

	public Transform traget;
	 void Start () {
	
	}
	
	
	 void Update () {

		// speed is in units per second, whatever the frame rate.
		transform.Translate(Vector3.right * speed * Time.deltaTime);


		transform.LookAt (traget);
		
	}
}
