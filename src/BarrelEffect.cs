using UnityEngine;

/// <summary>
/// Rocks the boat as it floats, tilting it about x and z as container tilts the container; the
/// heading is kept. controlshift turns it off while the cannon is manned.
/// </summary>
public class BarrelEffect : MonoBehaviour
{
	public float angle = 2f;
	public float speed = 2f;

	void Update ()
	{
		float tilt = Mathf.Sin (Time.time * speed) * angle;
		this.transform.localEulerAngles = new Vector3 (tilt, this.transform.localEulerAngles.y, tilt);
	}
}
