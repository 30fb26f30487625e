/*
 * Tracks the damage the player's car deals to up to five enemy cars per level, and each enemy has
 * its own health bar image. OnTriggerEnter reads the player's speed and picks a bar from the
 * touched enemy's tag and the current GameManager level. It then lowers that bar by a fast or slow
 * amount. A low bar raises a pending flag, and Update turns the flag into an active fire object.
 * An emptied bar freezes that car, adds one to the shared GameManager enemy count and schedules a
 * wait method to hide the car three seconds later. After every trigger, the count is compared with
 * the level's enemy total to call Down on the win point.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three arrays run in step. For an enemy whose bar is barfilling[n], its fire is fire[n] and
/// its car is cars[n-1]. For example, level 5's third enemy uses bar 7, fire 7 and car 6. Level 1
/// uses only bar 0 and fire 0 and no car.
/// </summary>
public class enemyhealth : MonoBehaviour
{
	/// <summary>
	/// The player's speed at the moment of the hit, compared against 40 to choose the bigger hit.
	/// </summary>
	private float carspeed;
	/// <summary>
	/// ok to ok4 are pending-fire flags for enemy slots one to five (tags enemy1 to enemy5).
	/// OnTriggerEnter sets a flag when that enemy's bar drops under its threshold, and Update
	/// clears it after switching the fire on.
	/// </summary>
	bool ok;
	bool ok1;
	bool ok2;
	bool ok3;
	bool ok4;
	/// <summary>
	/// check to check4 make each enemy's defeat handling run once per component. Without them,
	/// every later hit on an empty bar would add to GameManager.Instance.enemy again, and the ==
	/// tests on the win totals could be passed over.
	/// </summary>
	bool check;
	bool check1;
	bool check2;
	bool check3;
	bool check4;
	/// <summary>
	/// Health bars for all levels share one flat array: levels 1, 2, 4, 5, 7, 8, 10 and 12 use
	/// slots 0, 1–2, 3–4, 5–7, 8–10, 11–14, 15–18 and 19–23.
	/// </summary>
	public Image[] barfilling;
	/// <summary>
	/// Must carry an RCC_CarControllerV3, whose speed is read on every trigger.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Fire objects use the same index as the matching bar, and this class only ever switches them
	/// on.
	/// </summary>
	public GameObject[] fire;
	/// <summary>
	/// Enemy cars sit one index below the matching bar; they are frozen on defeat and deactivated
	/// by the wait methods.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// Must carry a moveup component. Down is called once the count reaches the level's enemy
	/// total, or on level 1 once its single bar is empty.
	/// </summary>
	public GameObject winpoint;

	void Start ()
	{
		// Resets every flag so the instance starts with no pending fires and no counted defeats.
		ok =false;
		ok1 =false;
		ok2 =false;
		ok3 =false;
		ok4 =false;
		check = false;
		check1 = false;
		check2 = false;
		check3=false;
		check4=false;


	}

	// Update is called once per frame
	void Update ()
	{
		// Each block lights the fire of the flagged enemy for the current level and then clears
		// the flag, so one hit lights one fire in the next frame.
		if (ok) {
			// The first enemy's fire index equals its bar index: 0 on level 1, 1 on level 2, up to
			// 19 on level 12.
			if (GameManager.Instance.i_CurrentLevel == 1) {
				fire [0].SetActive (true);
				ok = false;
			}

			if (GameManager.Instance.i_CurrentLevel == 2) {
				fire [1].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 4) {
				fire [3].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 5) {
				fire [5].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 7) {
				fire [8].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 8) {
				fire [11].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 10) {
				fire [15].SetActive (true);
				ok = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 12) {
				fire [19].SetActive (true);
				ok = false;
			}
		}
		// Second enemy's fires, from level 2 on: indices 2, 4, 6, 9, 12, 16 and 20, matching its
		// bars.
		if (ok1) {
			if (GameManager.Instance.i_CurrentLevel == 2) {
				fire [2].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 4) {
				fire [4].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 5) {
				fire [6].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel ==7) {
				fire [9].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 8) {
				fire [12].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 10) {
				fire [16].SetActive (true);
				ok1 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 12) {
				fire [20].SetActive (true);
				ok1 = false;
			}
		}
		// Third enemy's fires exist from level 5 on.
		if (ok2) {
			if (GameManager.Instance.i_CurrentLevel == 5) {
				fire [7].SetActive (true);
				ok2 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 7) {
				fire [10].SetActive (true);
				ok2 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 8) {
				fire [13].SetActive (true);
				ok2 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 8) {
				fire [13].SetActive (true);
				ok2 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 10) {
				fire [17].SetActive (true);
				ok2 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 12) {
				fire [21].SetActive (true);
				ok2 = false;
			}
		}
		// Fourth enemy's fires, only on levels 8, 10 and 12.
		if (ok3) {
			if (GameManager.Instance.i_CurrentLevel == 8) {
				fire [14].SetActive(true);
				ok3 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 10) {
				fire [18].SetActive(true);
				ok3 = false;
			}
			if (GameManager.Instance.i_CurrentLevel == 12) {
				fire [22].SetActive(true);
				ok3 = false;
			}
		}
		// A fifth enemy exists only on level 12.
		if (ok4) {
			if (GameManager.Instance.i_CurrentLevel == 12) {
				fire [23].SetActive(true);
				ok4 = false;
			}
		}
	}
		

	/// <summary>
	/// Runs for every collider that enters, and the speed is read before the tag is checked. The
	/// player reference therefore has to be valid whenever anything enters the trigger.
	/// </summary>
	public void OnTriggerEnter (Collider col)
	{
		carspeed = player.GetComponent<RCC_CarControllerV3> ().speed;
		// The tag chooses the enemy slot, and the level chooses which bar, car and fire in the
		// flat arrays belong to that slot.
		if (col.gameObject.tag == "enemy1") {
			// Level 1 has a single enemy and no car handling. Emptying bar 0 calls Down on the win
			// point directly, without going through the enemy count or a check flag.
			if (GameManager.Instance.i_CurrentLevel == 1) {
				// From a full bar of 1, slow hits of 0.25 reach 0.75, 0.5, 0.25 and then exactly 0
				// on the fourth hit. Fast hits of 0.333 leave about 0.001 after three, so a fourth
				// hit is still needed.
				if (carspeed > 40) {
					barfilling [0].fillAmount -=   0.333f;
				} else {
					barfilling [0].fillAmount -=   0.25f;
				}
				// The fire threshold varies: 0.3 here, but 0.25 for the first enemy from level 4
				// on. After three slow hits from full, the bar reads exactly 0.25, which is under
				// 0.3 but not under 0.25.
				if (barfilling [0].fillAmount < 0.3f) {
					ok = true;
				}
					
				// Image clamps fillAmount to 0..1, so this test is met once a hit takes the bar to
				// exactly 0.
				if (barfilling [0].fillAmount <= 0f) {
					winpoint.GetComponent<moveup>().Down ();
				}
			} else if (GameManager.Instance.i_CurrentLevel == 2) {
				if (carspeed > 40) {
					barfilling [1].fillAmount -= 0.333f;
				} else {
					barfilling [1].fillAmount -= 0.25f;
				}
				if (barfilling [1].fillAmount < 0.3f) {
					ok = true;
				}

				// The check flag guards the one-time defeat: freeze the car, add it to the shared
				// GameManager count, then schedule wait.
				if (barfilling [1].fillAmount <= 0f&&check==false) {
					// A kinematic Rigidbody no longer reacts to forces or collisions, so the
					// defeated car stays put until it is hidden.
					cars [0].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					// Invoke finds wait by its name after three seconds, so the method must keep
					// that name for the delayed hide to happen.
					Invoke ("wait", 3f);
				}
			} else if (GameManager.Instance.i_CurrentLevel == 4) {
				// Level 4 takes 0.33 on a fast hit, so three fast hits from full leave about 0.01.
				if (carspeed > 40) {
					barfilling [3].fillAmount -= 0.33f;
				} else {
					barfilling [3].fillAmount -= 0.25f;
				}
				if (barfilling [3].fillAmount < 0.25f) {
					ok = true;
				}

				if (barfilling [3].fillAmount <= 0f&&check==false) {
					cars [2].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;

					Invoke ("wait", 3f);
				}
			} else if (GameManager.Instance.i_CurrentLevel == 5) {
				if (carspeed > 40) {
					barfilling [5].fillAmount -= 0.333f;
				} else {
					barfilling [5].fillAmount -= 0.25f;
				}
				if (barfilling [5].fillAmount < 0.25) {
					ok = true;
				}

				if (barfilling [5].fillAmount <= 0f&&check==false) {
					cars [4].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);


					Invoke ("wait", 3f);
				}

			} else if (GameManager.Instance.i_CurrentLevel == 7) {
				if (carspeed > 40) {
					barfilling [8].fillAmount -= 0.333f;
				} else {
					barfilling [8].fillAmount -= 0.25f;
				}
				if (barfilling [8].fillAmount < 0.25f) {
					ok = true;
				}

				if (barfilling [8].fillAmount <= 0f&&check==false) {
					cars [7].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);


					Invoke ("wait", 3f);
				}
			} else if (GameManager.Instance.i_CurrentLevel == 8) {
				if (carspeed > 40) {
					barfilling [11].fillAmount -= 0.333f;
				} else {
					barfilling [11].fillAmount -= 0.25f;
				}
				if (barfilling [11].fillAmount < 0.25f) {
					ok = true;
				}

				if (barfilling [11].fillAmount <= 0f&&check==false) {
					cars [10].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);


					Invoke ("wait", 3f);
				}
			} else if (GameManager.Instance.i_CurrentLevel == 10) {
				// On level 10, every hit takes 0.333 whatever the speed.
				if (carspeed > 40) {
					barfilling [15].fillAmount -= 0.333f;
				} else {
					barfilling [15].fillAmount -= 0.333f;
				}
				if (barfilling [15].fillAmount < 0.25f) {
					ok = true;
				}

				if (barfilling [15].fillAmount <= 0f && check == false) {
					cars [14].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);


					Invoke ("wait", 3f);
				}	
			} else if (GameManager.Instance.i_CurrentLevel == 12) {
				// Level 12 takes 0.5 on a fast hit, so two fast hits empty a full bar, and 0.333
				// on a slow hit.
				if (carspeed > 40) {
					barfilling [19].fillAmount -= 0.5f;
				} else {
					barfilling [19].fillAmount -= 0.333f;
				}
				if (barfilling [19].fillAmount < 0.25f) {
					ok = true;
				}
				if (barfilling [19].fillAmount <= 0f && check == false) {
					cars [18].GetComponent<Rigidbody> ().isKinematic = true;
					check = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);


					Invoke ("wait", 3f);

				}
			}
		}
 		// enemy2 exists from level 2 on. Here the defeat test comes before the fire test, but both
 		// read the bar after this hit, so the order makes no difference.
 		if (col.gameObject.tag == "enemy2") {
			if (GameManager.Instance.i_CurrentLevel == 2) {
				if (carspeed > 40) {
					barfilling [2].fillAmount -= 0.333f;
				} else {
					barfilling [2].fillAmount -= 0.25f;
				}
					
				// Same one-time defeat as the first enemy, using check1 and wait1.
				if (barfilling [2].fillAmount <= 0f&&check1==false) {
					cars [1].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Invoke ("wait1", 3f);
				}
				// Under 0.3 on level 2 but under 0.25 on later levels, so on those levels the fire
				// needs the bar below 0.25.
				if (barfilling [2].fillAmount < 0.3f) {
					ok1 = true;
				}
			} else if (GameManager.Instance.i_CurrentLevel == 4) {
				if (carspeed > 40) {
					barfilling [4].fillAmount -= 0.333f;
				} else {
					barfilling [4].fillAmount -= 0.25f;
				}
					
				if (barfilling [4].fillAmount <= 0f&&check1==false) {
					cars [3].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Invoke ("wait1", 3f);
				}
				if (barfilling [4].fillAmount < 0.25f) {
					ok1 = true;
				}
			} else if (GameManager.Instance.i_CurrentLevel == 5) {
				if (carspeed > 40) {
					barfilling [6].fillAmount -= 0.333f;
				} else {
					barfilling [6].fillAmount -= 0.25f;
				}
					
				if (barfilling [6].fillAmount <= 0f&&check1==false) {
					cars [5].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait1", 3f);
				}
				if (barfilling [6].fillAmount < 0.25f) {
					ok1 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 7) {
				if (carspeed > 40) {
					barfilling [9].fillAmount -= 0.333f;
				} else {
					barfilling [9].fillAmount -= 0.25f;
				}

				if (barfilling [9].fillAmount <= 0f&&check1==false) {
					cars [8].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait1", 3f);
				}
				if (barfilling [9].fillAmount < 0.25f) {
					ok1 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 8) {
				if (carspeed > 40) {
					barfilling [12].fillAmount -= 0.333f;
				} else {
					barfilling [12].fillAmount -= 0.25f;
				}

				if (barfilling [12].fillAmount <= 0f&&check1==false) {
					cars [11].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait1", 3f);
				}
				if (barfilling [12].fillAmount < 0.25f) {
					ok1 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 10) {
				if (carspeed > 40) {
					barfilling [16].fillAmount -= 0.333f;
				} else {
					barfilling [16].fillAmount -= 0.333f;
				}

				if (barfilling [16].fillAmount <= 0f && check1 == false) {
					cars [15].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait1", 3f);
				}
				if (barfilling [16].fillAmount < 0.25f) {
					ok1 = true;
				}
			} else if (GameManager.Instance.i_CurrentLevel == 12) {
				if (carspeed > 40) {
					barfilling [20].fillAmount -= 0.5f;
				} else {
					barfilling [20].fillAmount -= 0.333f;
				}
				if (barfilling [20].fillAmount <= 0f && check1 == false) {
					cars [19].GetComponent<Rigidbody> ().isKinematic = true;
					check1 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait1", 3f);

				}
				if (barfilling [20].fillAmount < 0.25f) {
					ok1 = true;
				}
			}
		}
		// enemy3 exists from level 5, enemy4 from level 8 and enemy5 only on level 12. Each has
		// its own check flag, ok flag and wait method.
		if (col.gameObject.tag == "enemy3") {
			if (GameManager.Instance.i_CurrentLevel == 5) {
				if (carspeed > 40) {
					barfilling [7].fillAmount -= 0.333f;
				} else {
					barfilling [7].fillAmount -= 0.25f;
				}
				if (barfilling [7].fillAmount <= 0f&&check2==false) {
					cars [6].GetComponent<Rigidbody> ().isKinematic = true;
					check2 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait2", 3f);
				}
				// The third, fourth and fifth enemies use 0.3 as the fire threshold on every
				// level.
				if (barfilling [7].fillAmount < 0.3f) {
					ok2 = true;
				}
			} 
			else if (GameManager.Instance.i_CurrentLevel ==7) {
				if (carspeed > 40) {
					barfilling [10].fillAmount -= 0.333f;
				} else {
					barfilling [10].fillAmount -= 0.25f;
				}
				if (barfilling [10].fillAmount <= 0f&&check2==false) {
					cars [9].GetComponent<Rigidbody> ().isKinematic = true;
					check2 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait2", 3f);
				}
				if (barfilling [10].fillAmount < 0.3f) {
					ok2 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 8) {
				if (carspeed > 40) {
					barfilling [13].fillAmount -= 0.333f;
				} else {
					barfilling [13].fillAmount -= 0.25f;
				}
				if (barfilling [13].fillAmount <= 0f&&check2==false) {
					cars [12].GetComponent<Rigidbody> ().isKinematic = true;
					check2 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait2", 3f);
				}
				if (barfilling [13].fillAmount < 0.3f) {
					ok2 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 10) {
				if (carspeed > 40) {
					barfilling [17].fillAmount -= 0.333f;
				} else {
					barfilling [17].fillAmount -= 0.333f;
				}
				if (barfilling [17].fillAmount <= 0f && check2==false) {
					cars [16].GetComponent<Rigidbody> ().isKinematic = true;
					check2 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait2", 3f);
				}
				if (barfilling [17].fillAmount < 0.3f) {
					ok2 = true;
				}
			} else if (GameManager.Instance.i_CurrentLevel == 12) {
				if (carspeed > 40) {
					barfilling [21].fillAmount -= 0.5f;
				} else {
					barfilling [21].fillAmount -= 0.333f;
				}
				if (barfilling [21].fillAmount <= 0f && check2 == false) {
					cars [20].GetComponent<Rigidbody> ().isKinematic = true;
					check2 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait2", 3f);

				}
				if (barfilling [21].fillAmount < 0.3f) {
					ok2 = true;
				}
			}
		}
		if (col.gameObject.tag == "enemy4") {
			if (GameManager.Instance.i_CurrentLevel == 8) {
				if (carspeed > 40) {
					barfilling [14].fillAmount -= 0.333f;
				} else {
					barfilling [14].fillAmount -= 0.25f;
				}
				if (barfilling [14].fillAmount <= 0f&&check3==false) {
					cars [13].GetComponent<Rigidbody> ().isKinematic = true;
					check3 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait3", 3f);
				}
				if (barfilling [14].fillAmount < 0.3f) {
					ok3 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 10) {
				if (carspeed > 40) {
					barfilling [18].fillAmount -= 0.333f;
				} else {
					barfilling [18].fillAmount -= 0.333f;
				}
				if (barfilling [18].fillAmount <= 0f && check3==false) {
					cars [17].GetComponent<Rigidbody> ().isKinematic = true;
					check3 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait3", 3f);
				}
				if (barfilling [18].fillAmount < 0.3f) {
					ok3 = true;
				}
			}
			else if (GameManager.Instance.i_CurrentLevel == 12) {
				// On level 12 this enemy loses 0.25 on a fast hit and 0.333 on a slow one.
				if (carspeed > 40) {
					barfilling [22].fillAmount -= 0.25f;
				} else {
					barfilling [22].fillAmount -= 0.333f;
				}
				if (barfilling [22].fillAmount <= 0f&&check3==false) {
					cars [21].GetComponent<Rigidbody> ().isKinematic = true;
					check3 = true;
					GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait3", 3f);
				}
				if (barfilling [22].fillAmount < 0.3f) {
					ok3 = true;
				}
			}
		}
		if (col.gameObject.tag == "enemy5") {
                if (GameManager.Instance.i_CurrentLevel == 12) {
				if (carspeed > 40) {
					barfilling [23].fillAmount -= 0.5f;
				} else {
					barfilling [23].fillAmount -= 0.333f;
				}
				if (barfilling [23].fillAmount <= 0f&&check4==false) {
					cars [22].GetComponent<Rigidbody> ().isKinematic = true;
					check4 = true;
					GameManager.Instance.enemy++;
					Debug.Log (GameManager.Instance.enemy);
					Invoke ("wait4", 3f);
				}
				if (barfilling [23].fillAmount < 0.3f) {
					ok4 = true;
				}
			}
		}
		// Runs after every trigger, whatever the tag. It compares the shared count with the
		// level's enemy total: 2 for levels up to 4, 3 for 5 to 7, 4 for 8 to 10 and 5 for level
		// 12. Because the tests use ==, Down is called again on each later trigger while the count
		// stays at the total.
		if (GameManager.Instance.enemy == 2 && GameManager.Instance.i_CurrentLevel <= 4) {
			Debug.Log ("ok");
			winpoint.GetComponent<moveup> ().Down ();
		}
		else if (GameManager.Instance.enemy == 3 && GameManager.Instance.i_CurrentLevel >= 5 && GameManager.Instance.i_CurrentLevel <= 7) {

			winpoint.GetComponent<moveup> ().Down ();
		}
		else if (GameManager.Instance.enemy == 4 && GameManager.Instance.i_CurrentLevel >= 8 && GameManager.Instance.i_CurrentLevel <= 10) {
			winpoint.GetComponent<moveup> ().Down ();
		}
		else if(GameManager.Instance.enemy==5 && GameManager.Instance.i_CurrentLevel==12)
			{
			winpoint.GetComponent<moveup>().Down();
			}
	
	}
	/// <summary>
	/// Invoked three seconds after the first enemy's defeat. It reads the level when it runs, not
	/// when it was scheduled, and deactivates that level's first-enemy car.
	/// </summary>
	public void wait()
	{
		if (GameManager.Instance.i_CurrentLevel == 2) {
			cars [0].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 4) {
			cars [2].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 5) {
			cars [4].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 7) {
			cars [7].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 8) {
			cars [10].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 10) {
			cars [14].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 12) {
			cars [18].SetActive (false);
		}
	}
	/// <summary>
	/// Hides the second enemy's car for the current level, one index below its bar.
	/// </summary>
	public void wait1()
	{
		if (GameManager.Instance.i_CurrentLevel == 2) {
			cars [1].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 4) {
			cars [3].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 5) {
			cars [5].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 7) {
			cars [8].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 8) {
			cars [11].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 10) {
			cars [15].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 12) {
			cars [19].SetActive (false);
		}
	}
	/// <summary>
	/// Hides the third enemy's car, from level 5 on.
	/// </summary>
	public void wait2()
	{
		if (GameManager.Instance.i_CurrentLevel == 5) {
			cars [6].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 7) {
			cars [9].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 8) {
			cars [12].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 10) {
			cars [16].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 12) {
			cars [20].SetActive (false);
		}
	}
	/// <summary>
	/// Hides the fourth enemy's car on levels 8, 10 and 12.
	/// </summary>
	public void wait3()
	{
		if (GameManager.Instance.i_CurrentLevel == 8) {
			cars [13].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 10) {
			cars [17].SetActive (false);
		}
		else if (GameManager.Instance.i_CurrentLevel == 12) {
			cars [21].SetActive (false);
		}
	}
	/// <summary>
	/// Hides the fifth enemy's car, which exists only on level 12.
	/// </summary>
	public void wait4()
	{
		if (GameManager.Instance.i_CurrentLevel == 12) {
			cars [22].SetActive (false);
		}
	}
}
