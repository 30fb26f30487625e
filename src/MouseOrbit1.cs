/*
 * Orbits this transform around target each frame from joystick axes read through CnInputManager.
 * Pitch stays within yMinLimit to yMaxLimit, and the camera sits distance behind and 2.5 units
 * above the target.
 */
using CnControls;
using UnityEngine;
using UnityEngine.UI;

public class MouseOrbit1 : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
    private float x = 0.0f;
    private float y = 0.0f;

	void LateUpdate () {
		var horizontal = CnInputManager.GetAxis("Horizontl");
        var vertical = CnInputManager.GetAxis("Verticl");
        if (target)
		{
		// Full axis deflection turns about 4 degrees per second.
		x += horizontal * Time.deltaTime * 4;
		    y -= vertical * Time.deltaTime * 4;
		     
		    y = ClampAngle(y, yMinLimit, yMaxLimit);
		     
		    Quaternion rotation = Quaternion.Euler(y, x + 90, 0);
            Vector3 position = rotation * new Vector3(0.0f, 2.5f, -distance) + target.position;
		     
		    transform.rotation = rotation;
		    transform.position = position;
		}
        else
        {
            Cursor.visible = true;
        }
	}
	 
	/// <summary>
	/// Shifts by 360 once, and only when the angle is beyond ±360, before clamping. For example,
	/// 100 with limits -20 to 80 gives 80.
	/// </summary>
	static float ClampAngle (float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		
		return Mathf.Clamp (angle, min, max);
	}
	
}
