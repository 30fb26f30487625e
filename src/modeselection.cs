/*
 * Runs the vehicle-mode and environment menus: the player picks a mode, then an environment, and
 * then either a fixed level loads or a level-selection panel opens. Choices go to
 * GameManager.Instance (carsno, mode, environment, i_CurrentLevel). Unlock state and the coin
 * balance live in PlayerPrefs under keys such as mode1, environment1 and Dollars. Buying a locked
 * environment in unloc depends on the i field set by environmentselection. Once NextSence starts
 * an async scene load, Update drives the loading bar from its progress.
 */
using UnityEngine;

public class modeselection : MonoBehaviour
{

	public GameObject[] mode;
	public GameObject[] loc;
	public GameObject[] envir;
	public GameObject[] environmentlevels;
	public GameObject[] modelevel;
	public GameObject msele,msele1,loadig,filling;
	public AsyncOperation bar;
	public tk2dTextMesh coin;
	/// <summary>
	/// Raised by NextSence; until then bar is null and Update leaves the loading bar alone.
	/// </summary>
	bool isok;
	bool check;
	/// <summary>
	/// Holds the locked environment the unlock panel offers, 2 or 3. Only environmentselection sets
	/// it and unloc reads it, so at its default of 0 every purchase fails.
	/// </summary>
	int i;
	Vector3 posit;
	public GameObject obj;
	public GameObject unlock,notenough;

	void Start ()
	{
		// A stored 1 under mode1, mode2 or mode3 enables the matching button and hides loc at the
		// same index. An absent key reads as 0 and leaves the mode locked.
		if (PlayerPrefs.GetInt ("mode1") == 1) {
			modelevel [0].GetComponent<tk2dButton> ().enabled = true;
			loc [0].SetActive (false);
		} 
		if (PlayerPrefs.GetInt ("mode2") == 1) {
			modelevel [1].GetComponent<tk2dButton> ().enabled = true;
			loc [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("mode3") == 1) {
			modelevel [2].GetComponent<tk2dButton> ().enabled = true;
			loc [2].SetActive (false);
		} 
		// backlevel is cleared as it is read, so the return to the mode[0] panel happens only on
		// this load.
		if (GameManager.Instance.backlevel) {
			GameManager.Instance.backlevel = false;
			mode [2].SetActive (false);
			mode [0].SetActive (true);
		}
		// Reopens the mode[2] panel with the environment list for the current carsno, which modes
		// stores as the mode number minus one.
		if (GameManager.Instance.nextlevel) {
			mode [0].SetActive (false);
			mode [2].SetActive (true);
			Debug.Log ("jj");
			if (GameManager.Instance.carsno == 0) {
				environmentlevels [0].SetActive (true);
			} else if (GameManager.Instance.carsno == 1) {
				environmentlevels [1].SetActive (true);
			} else if (GameManager.Instance.carsno == 2) {
				environmentlevels [2].SetActive (true);
			} else if (GameManager.Instance.carsno == 3) {
				environmentlevels [3].SetActive (true);
			}
		}
	}

	void Update ()
	{
		// Re-reads the Dollars balance every frame, so a purchase in unloc shows without a
		// separate refresh.
		coin.text = "$" + PlayerPrefs.GetInt ("Dollars").ToString ();
		if (isok) {
			// Fills the bar fully once the load reports done and otherwise uses the raw progress,
			// so a progress of 0.45 gives a clip width of 0.45.
			if (bar.isDone) {
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (00, 0, 1f, 1f);
			} else {
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (00, 0, bar.progress, 1f);
			}
		}
	}

	/// <summary>
	/// Handles a mode button with i from 1 to 4: carsno becomes i − 1 and mode becomes i. The
	/// chosen button scales to 1.05, the other three to 1, and msele is shown; with time 0 the
	/// scale changes apply at once. Any other i still writes carsno but leaves mode, msele and the
	/// buttons as they were.
	/// </summary>
	public void modes (int i)
	{
		GameManager.Instance.carsno = i - 1;
		if (i == 1) {
			GameManager.Instance.mode = 1;
			iTween.ScaleTo (GameObject.Find ("BikeMode"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CycleMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CarMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("TukTukMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			msele.SetActive (true);
		} else if (i == 2) {
			msele.SetActive (true);
			GameManager.Instance.mode = 2;
			iTween.ScaleTo (GameObject.Find ("BikeMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CycleMode"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CarMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("TukTukMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		} else if (i == 3) {
			msele.SetActive (true);
			GameManager.Instance.mode = 3;
			iTween.ScaleTo (GameObject.Find ("BikeMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CycleMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CarMode"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("TukTukMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		} else if (i == 4) {
			msele.SetActive (true);
			GameManager.Instance.mode = 4;
			iTween.ScaleTo (GameObject.Find ("BikeMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CycleMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("CarMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("TukTukMode"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		}
	}
	
	/// <summary>
	/// Confirms the chosen mode: clears the highlight, swaps mode[0] for mode[2] and enables
	/// environmentlevels[mode − 1]. A mode outside 1–4 only clears the highlight.
	/// </summary>
	public void sele1 ()
	{
		iTween.ScaleTo (GameObject.Find ("BikeMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("CycleMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("CarMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("TukTukMode"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		if (GameManager.Instance.mode == 1) {
			mode [0].SetActive (false);
			mode [2].SetActive (true);
			environmentlevels [0].SetActive (true);
		} else if (GameManager.Instance.mode == 2) {
			mode [0].SetActive (false);
			mode [2].SetActive (true);
			environmentlevels [1].SetActive (true);
		} else if (GameManager.Instance.mode == 3) {
			mode [0].SetActive (false);
			mode [2].SetActive (true);
			environmentlevels [2].SetActive (true);
		} else if (GameManager.Instance.mode == 4) {
			mode [0].SetActive (false);
			mode [2].SetActive (true);
			environmentlevels [3].SetActive (true);
		}

	}

	/// <summary>
	/// Returns to the scene with build index 0.
	/// </summary>
	public void baccars(){
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Environment 1 is always open. Environment 2 is gated by the PlayerPrefs key environment1,
	/// and any other e by environment2. A locked pick highlights its button, shows the unlock
	/// panel, hides msele1 and records the pick in i, leaving GameManager.Instance.environment
	/// unchanged. An unlocked pick sets environment and shows msele1.
	/// </summary>
	public void environmentselection (int e)
	{
		if (e == 1) {
			GameManager.Instance.environment = 1;
			unlock.SetActive (false);
			msele1.SetActive (true);
			iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		} else if (e == 2) {
			if (PlayerPrefs.GetInt ("environment1") == 0) {
				unlock.SetActive (true);
				msele1.SetActive (false);
				i = 2;
				iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			} else {
				GameManager.Instance.environment = 2;
				unlock.SetActive (false);
				msele1.SetActive (true);
				iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			}
		} else {
			if (PlayerPrefs.GetInt ("environment2") == 0) {
				unlock.SetActive (true);
				msele1.SetActive (false);
				i = 3;
				iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			} else {
				GameManager.Instance.environment = 3;
				unlock.SetActive (false);
				msele1.SetActive (true);
				iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
				iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
			}
		}
	}

	/// <summary>
	/// Goes back from the mode[1] panel to mode[0].
	/// </summary>
	public void bacms(){
		mode [1].SetActive (false);
		mode [0].SetActive (true);

	}

	/// <summary>
	/// In mode 1, environments 1, 2 and 3 map to levels 25, 26 and 27 and load at once, and any
	/// other environment does nothing. Other modes hide mode[1] and open mode[2] with its
	/// levelselection component enabled.
	/// </summary>
	public void sele2 ()
	{
		iTween.ScaleTo (GameObject.Find ("Environment3"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Environment2"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Environment1"), iTween.Hash ("x", 1f, "y", 1f, "easeType", iTween.EaseType.spring, "time", 0f, "islocal", true));
		if (GameManager.Instance.mode == 1) {
			if (GameManager.Instance.environment == 1) {
				GameManager.Instance.i_CurrentLevel = 25;
				NextSence ();
			} else if (GameManager.Instance.environment == 2) {
				GameManager.Instance.i_CurrentLevel = 26;
				NextSence ();
			} else if (GameManager.Instance.environment == 3) {
				GameManager.Instance.i_CurrentLevel = 27;
				NextSence ();
			}
		} else {
			mode [1].SetActive (false);
			mode [2].GetComponent<levelselection> ().enabled = true;
			mode [2].SetActive (true);
		}
	}

	/// <summary>
	/// Loads scene 3 asynchronously and raises isok only after bar is assigned, so Update reads bar
	/// only once it is set. An interstitial ad is requested while the scene loads.
	/// </summary>
	public void NextSence ()
	{
		mode [0].SetActive (false);
		loadig.SetActive (true);
		bar = Application.LoadLevelAsync (3);
		isok = true;
		TsAdsManager.ShowAdmobInterstitial ();
	}

	/// <summary>
	/// Buys the environment held in i: 2 costs 1000 Dollars and 3 costs 3000, each only if the
	/// balance covers it and its key is still 0. A purchase deducts the price, stores the unlock,
	/// hides loc[0] or loc[1], swaps the unlock panel for msele1 and selects that environment.
	/// Otherwise notenough shows for one second. For example, a balance of 2500 buys environment 2
	/// and leaves 1500, but cannot buy environment 3.
	/// </summary>
	public void unloc(){
		if (i ==2 && PlayerPrefs.GetInt("Dollars")>=1000 && PlayerPrefs.GetInt("environment1")==0) {
			PlayerPrefs.SetInt ("Dollars", PlayerPrefs.GetInt ("Dollars") - 1000);
			PlayerPrefs.SetInt ("environment1",1);
			unlock.SetActive (false);
			msele1.SetActive (true);
			loc[0].SetActive(false);
			notenough.SetActive (false);
			GameManager.Instance.environment = 2;
		} else if (i==3 && PlayerPrefs.GetInt("Dollars")>=3000 && PlayerPrefs.GetInt("environment2")==0) {
			PlayerPrefs.SetInt ("Dollars", PlayerPrefs.GetInt("Dollars") - 3000);
			PlayerPrefs.SetInt ("environment2",1);
			unlock.SetActive (false);
			msele1.SetActive (true);
			loc[1].SetActive(false);
			notenough.SetActive (false);
			GameManager.Instance.environment = 3;
		} else {
			notenough.SetActive(true);
			Invoke ("wait",1f);
		}
	}
	/// <summary>
	/// Runs through Invoke from unloc and hides the notenough message again.
	/// </summary>
	public void wait(){
		notenough.SetActive (false);
	}
}
