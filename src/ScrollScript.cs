using UnityEngine;

public class ScrollScript : MonoBehaviour {
	/// <summary>
	/// Units per second along each axis; multiplied per component by direction.
	/// </summary>
	public Vector2 speed = new Vector2(3, 0);

	// Movement should be applied in fixed units per second 
	public Vector2 direction = new Vector2(-1, 0);

	
	void Update() {
		// Movement per second in units = speed * direction
		Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y , 0);
		
		// Movement per frame in units = movement per second * time passed since last frame.
		movement *= Time.deltaTime;
		
		// NOTE: To move an object with a rigidbody, see the sample from AddForce 
		// Move object across X axis per frame
		transform.Translate(movement);
	}

}
