/*
 * On hitting anything tagged floor, destroys this object and spawns part at the first contact
 * point.
 */
using UnityEngine;

public class misspart : MonoBehaviour
{

	public GameObject part;

	void Start ()
	{
	}

	void Update ()
	{
	}

	public void OnCollisionEnter (Collision col)
	{
		Debug.Log (col.gameObject.tag);
		if (col.gameObject.tag == "floor") {
			Destroy (this.gameObject);
			Instantiate (part, col.contacts [0].point, Quaternion.identity);
		}
	}
}
