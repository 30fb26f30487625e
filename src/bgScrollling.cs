/*
 * Scrolls the shared material's main texture sideways over time and restores the starting offset
 * on disable. Start also plays two named particle systems at sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
	public float speed;
	Vector2 savedOffset;

	void Start ()
	{
		// The offset is saved because changes to sharedMaterial reach every renderer that uses
		// that material.
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	void Update ()
	{
		// Wraps the value into 0..1: speed 0.25 at 5 seconds gives 1.25, so the offset is 0.25.
		float y = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log ("X1 :" + y);
		Vector2 offset = new Vector2 (y, 0);
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);

	}
	void OnDisable ()
	{
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
