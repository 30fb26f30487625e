/*
 * Reacts to 2D trigger contacts. Every object that enters is destroyed. If its name is one of
 * crack1 to crack11, one to three scene particle systems tied to that name start playing. The
 * systems are found by name with GameObject.Find on every hit, so this class holds no state. Each
 * one must exist and be active when found, or GetComponent on the missing result throws.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}


	/// <summary>
	/// Unity calls this once for each collider that enters the trigger, so two overlapping cracks
	/// each run the chain below.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
			// Both names are logged for every contact, crack or not.
			Debug.Log ("Trigger " + gameObject.name);
			Debug.Log ("Trigger " + other.gameObject.name);
			// Destroy only takes effect at the end of the frame, so the other object's name can
			// still be read in the checks below. Any object that enters is removed, not only
			// cracks.
			Destroy(other.gameObject);
		// Each crack name maps to fixed systems: crack1 plays 1 and 2, crack2 plays 3 to 5, and
		// crack6 plays 10 to 12. The rest play one or two systems each, in order, up to 20.
		if (other.transform.name == "crack1") {
			Debug.Log ("crack1*******");
						// Play is called only when the system is not already playing, so a
						// repeated hit leaves a running effect as it is.
						if (!GameObject.Find ("crackParticle1").GetComponent<ParticleSystem> ().isPlaying) {
								GameObject.Find ("crackParticle1").GetComponent<ParticleSystem> ().Play ();
						}
						if (!GameObject.Find ("crackParticle2").GetComponent<ParticleSystem> ().isPlaying) {
								GameObject.Find ("crackParticle2").GetComponent<ParticleSystem> ().Play ();
						}
				} else if (other.transform.name == "crack2") {
			if (!GameObject.Find ("crackParticle3").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle3").GetComponent<ParticleSystem> ().Play ();
			}
			Debug.Log ("crack2");
			if (!GameObject.Find ("crackParticle4").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle4").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle5").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle5").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack3") {

			if (!GameObject.Find ("crackParticle6").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle6").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack4") {
			if (!GameObject.Find ("crackParticle7").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle7").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle8").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle8").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack5") {
			if (!GameObject.Find ("crackParticle9").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle9").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack6") {
			if (!GameObject.Find ("crackParticle10").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle10").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle11").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle11").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle12").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle12").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack7") {
			if (!GameObject.Find ("crackParticle13").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle13").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle14").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle14").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack8") {

			if (!GameObject.Find ("crackParticle15").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle15").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack9") {

			if (!GameObject.Find ("crackParticle16").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle16").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack10") {
			if (!GameObject.Find ("crackParticle17").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle17").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle18").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle18").GetComponent<ParticleSystem> ().Play ();
			}
		}else if (other.transform.name == "crack11") {
			// crack11 is the last name handled. Any other name gets only the destroy above.
			if (!GameObject.Find ("crackParticle19").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle19").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle20").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle20").GetComponent<ParticleSystem> ().Play ();
			}
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
