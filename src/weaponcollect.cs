/*
 * Runs a timed pickup cycle and turns collected pickups into ammo or health. Fifteen seconds after
 * Start, active shows one random missile, fire or health pickup, and if nothing collects it,
 * disable hides it 30 seconds later and schedules the next cycle 25 seconds on. When this
 * Collect-tagged object touches a tagged pickup, OnTriggerEnter adds ammo to GameManager.Instance
 * by level or refills the health bar, then schedules the next cycle itself. Update copies the ammo
 * counts into the text meshes, hides a button whose count reaches zero, and shows one extra health
 * pickup per cycle when the bar drops below a quarter.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class weaponcollect : MonoBehaviour {

	public Image filling;
	public GameObject shootbtn;
	public GameObject missilebtn;
	public tk2dTextMesh shoottext;
	public tk2dTextMesh missiletext;
	/// <summary>
	/// Each of the three pickup arrays needs at least three entries, because slots 0 to 2 are
	/// picked at random.
	/// </summary>
	public GameObject[] health;
	public GameObject[] missile;
	public GameObject[] fire;
	/// <summary>
	/// Set by active and read by disable: no picks the category (0 missile, 1 fire, 2 health), and
	/// mis, fir or heal picks the slot within it; only the slot for the chosen category is updated.
	/// </summary>
	int no, mis, heal, fir;
	// The low-health pickups shown, in order; each disableheal hides the oldest.
	Queue<int> lowheals = new Queue<int> ();

	/// <summary>
	/// Keeps the low-health pickup to one per cycle; only active clears it.
	/// </summary>
	bool check;
	/// <summary>
	/// check1, check2 and check3 let this object take at most one bullet, missile and health pickup
	/// each per cycle, and active clears all three.
	/// </summary>
	bool check1;
	bool check2;
	bool check3;
	/// <summary>
	/// check4 and check5 make the empty-ammo handling in Update run once each time a count reaches
	/// zero; the matching bullet or missile pickup clears them again.
	/// </summary>
	bool check4;
	bool check5;

	
	void Start () {

		check = false;
		check1 = false;
		check2 = false;
		check3 = false;
		check4 = false;
		check5 = false;

		Invoke ("active", 15f);

	}

	void Update () {

		// Rewritten every frame, so the labels follow any change to the counts, including ones
		// made outside this class.
		shoottext.text = GameManager.Instance.shoot.ToString();
		missiletext.text = GameManager.Instance.missile.ToString();

		// Once check is set, a bar still below 0.25 on later frames spawns nothing more until
		// active starts a new cycle.
		if (filling.fillAmount < 0.25f && check == false) {
		
			check = true;
			// Random.Range with int bounds excludes the upper bound, so lowheal is 0, 1 or 2, and
			// health needs at least three entries.
			int lowheal = Random.Range (0, 3);
			lowheals.Enqueue (lowheal);
			if (lowheal == 0) {
				
				health [0].SetActive (true);
				health [0].GetComponent <AudioSource> ().Play ();
				// disableheal hides this pickup; the spawn cycle's own pickup is left to disable.
				Invoke ("disableheal", 15f);
			
			} else if (lowheal == 1) {			
				
				health [1].SetActive (true);
				health [1].GetComponent <AudioSource> ().Play ();
				Invoke ("disableheal", 15f);
			
			} else if (lowheal == 2) {
				
				health [2].SetActive (true);
				health [2].GetComponent <AudioSource> ().Play ();
				Invoke ("disableheal", 15f);

			}
				
		}


		// Hides the shoot button once per emptying; a later bullet pickup shows it again and
		// clears check4 so this can run next time.
		if (GameManager.Instance.shoot == 0 && check4 == false)
		{
		GameManager.Instance.fireempty = false;
			check4 = true;
		shootbtn.SetActive (false);
		}

		if (GameManager.Instance.missile == 0 && check5 == false)
		{
			
			missilebtn.SetActive (false);
			GameManager.Instance.missempty = false;
			check5 = true;

		}
	}

	public void OnTriggerEnter(Collider col){
		
	// Every branch requires this object to carry the Collect tag, so other objects using this
	// script ignore these triggers.
	if (col.tag == "collectbullet" && this.gameObject.tag == "Collect" && check1 == false) {
			check4 = false;
			check1 = true;
		GameManager.Instance.fireempty = true;

		shootbtn.SetActive (true);

			// The amounts repeat every eight levels up to 24: levels 1, 9 and 17 give 4, levels 2
			// to 5, 10 to 13 and 18 to 21 give 6, levels 6 to 8, 14 to 16 and 22 to 24 give 8, and
			// level 25 or more gives 10; level 0 or below adds nothing. For example, level 12
			// matches the fourth branch and adds 6.
			if (GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 9 || GameManager.Instance.i_CurrentLevel == 17) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 4;
			} else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 10 || GameManager.Instance.i_CurrentLevel == 18) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 6;
			} else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 11 || GameManager.Instance.i_CurrentLevel == 19) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 6;
			} else if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 12 || GameManager.Instance.i_CurrentLevel == 20) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 6;
			} else if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 13 || GameManager.Instance.i_CurrentLevel == 21) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 6;
			} else if (GameManager.Instance.i_CurrentLevel == 6 || GameManager.Instance.i_CurrentLevel == 14 || GameManager.Instance.i_CurrentLevel == 22) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 8;
			} else if (GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 15 || GameManager.Instance.i_CurrentLevel == 23) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 8;
			} else if (GameManager.Instance.i_CurrentLevel == 8 || GameManager.Instance.i_CurrentLevel == 16 || GameManager.Instance.i_CurrentLevel == 24) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 8;

			} else if (GameManager.Instance.i_CurrentLevel >= 25) {
				GameManager.Instance.shoot = GameManager.Instance.shoot + 10;

			}

				// The sound comes from this object's AudioSource, and hiding the pickup stops it
				// from firing this trigger again.
				this.gameObject.GetComponent <AudioSource> ().Play ();
				col.gameObject.SetActive (false);
				// The next spawn comes 25 seconds after the pickup; active then drops the
				// spawn's own disable timer, so only one cycle runs.
				Invoke("active",25f);
			

		}

		else if (col.tag == "collectmissile" && this.gameObject.tag == "Collect" && check2 == false) {
			check5 = false;
		GameManager.Instance.missempty = true;
			check2 = true;
			missilebtn.SetActive (true);

			// Same level pattern at half the bullet amounts, giving 2, then 3, then 4, then 5 from
			// level 25; level 18 falls in the second branch and adds 3.
			if (GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 9 || GameManager.Instance.i_CurrentLevel == 17) {
				GameManager.Instance.missile = GameManager.Instance.missile + 2;
			} else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 10 || GameManager.Instance.i_CurrentLevel == 18) {
				GameManager.Instance.missile = GameManager.Instance.missile + 3;
			} else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 11 || GameManager.Instance.i_CurrentLevel == 19) {
				GameManager.Instance.missile = GameManager.Instance.missile + 3;
			} else if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 12 || GameManager.Instance.i_CurrentLevel == 20) {
				GameManager.Instance.missile = GameManager.Instance.missile + 3;
			} else if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 13 || GameManager.Instance.i_CurrentLevel == 21) {
				GameManager.Instance.missile = GameManager.Instance.missile + 3;
			} else if (GameManager.Instance.i_CurrentLevel == 6 || GameManager.Instance.i_CurrentLevel == 14 || GameManager.Instance.i_CurrentLevel == 22) {
				GameManager.Instance.missile = GameManager.Instance.missile + 4;
			} else if (GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 15 || GameManager.Instance.i_CurrentLevel == 23) {
				GameManager.Instance.missile = GameManager.Instance.missile + 4;
			} else if (GameManager.Instance.i_CurrentLevel == 8 || GameManager.Instance.i_CurrentLevel == 16 || GameManager.Instance.i_CurrentLevel == 24) {
				GameManager.Instance.missile = GameManager.Instance.missile + 4;
			} else if (GameManager.Instance.i_CurrentLevel >= 25) {
				GameManager.Instance.missile = GameManager.Instance.missile + 5;
			}


			this.gameObject.GetComponent <AudioSource> ().Play ();
			col.gameObject.SetActive (false);
			Invoke("active",25f);




		}

		else if (col.tag == "Playerhealth" && this.gameObject.tag == "Collect" && check3 == false) {
			check3 = true;
			// A full bar also lifts the value back above the 0.25 low-health threshold that Update
			// checks.
			filling.fillAmount = 1;
			this.gameObject.GetComponent <AudioSource> ().Play ();
			col.gameObject.SetActive (false);
			Invoke("active",25f);
		
		}


	}
		

	public void active()
	{
		// A new cycle replaces the timers still pending from the last one.
		CancelInvoke ("active");
		CancelInvoke ("disable");
		check = false;
		check1 = false;
		check2 = false;
		check3 = false;

		// Random.Range (0, 3) returns 0, 1 or 2, so one of the three branches below always runs
		// and one pickup is always shown.
		no = Random.Range (0, 3);

		if (no == 0) {

			mis = Random.Range (0, 3);
			if (mis == 0) {

				missile [0].SetActive (true);
				missile [0].GetComponent <AudioSource> ().Play ();
				// This 30-second timer is what ends an uncollected cycle; the CancelInvoke calls
				// above keep an older one from hiding the new pickup early.
				Invoke ("disable", 30f);

			} else if (mis == 1) {			

				missile [1].SetActive (true);			
				missile [1].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			} else if (mis == 2) {

				missile [2].SetActive (true);
				missile [2].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);


			}
		} else if (no == 1) {
			
			fir = Random.Range (0, 3);
			if (fir == 0) {

				fire [0].SetActive (true);
				fire [0].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			} else if (fir == 1) {			

				fire [1].SetActive (true);			
				fire [1].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			} else if (fir == 2) {

				fire [2].SetActive (true);
				fire [2].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			}



		} else if (no == 2) {

			heal = Random.Range (0, 3);
			if (heal == 0) {

				health [0].SetActive (true);
				health [0].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			} else if (heal == 1) {			

				health [1].SetActive (true);			
				health [1].GetComponent <AudioSource> ().Play ();				
				Invoke ("disable", 30f);

			} else if (heal == 2) {

				health [2].SetActive (true);
				health [2].GetComponent <AudioSource> ().Play ();
				Invoke ("disable", 30f);

			}




		}




	}

	/// <summary>
	/// Hides the pickup recorded by no, mis, fir and heal, then schedules active, so the spawn
	/// cycle continues when nothing was collected.
	/// </summary>
	public void disable()
	{
		if (no == 0) {

			if (mis == 0) {

				missile [0].SetActive (false);
				Invoke("active",25f);

			} else if (mis == 1) {			

				missile [1].SetActive (false);			
				Invoke("active",25f);

			} else if (mis == 2) {

				missile [2].SetActive (false);
				Invoke("active",25f);

			}
		} else if (no == 1) {

			if (fir == 0) {

				fire [0].SetActive (false);
				Invoke("active",25f);

			} else if (fir == 1) {			

				fire [1].SetActive (false);			
				Invoke("active",25f);

			} else if (fir == 2) {

				fire [2].SetActive (false);
				Invoke("active",25f);

			}



		} else if (no == 2) {

			if (heal == 0) {

				health [0].SetActive (false);
				Invoke("active",25f);

			} else if (heal == 1) {			

				health [1].SetActive (false);			
				Invoke("active",25f);

			} else if (heal == 2) {

				health [2].SetActive (false);
				Invoke("active",25f);

			}




		}


	}

	/// <summary>
	/// Hides the health pickup that Update showed at low health 15 seconds earlier.
	/// </summary>
	public void disableheal()
	{
		// Each scheduled call matches one Enqueue in Update, so an entry is waiting whenever this
		// runs and pickups are hidden in the order they appeared.
		health [lowheals.Dequeue ()].SetActive (false);
	}
}
