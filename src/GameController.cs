using UnityEngine;

/// <summary>
/// The level's controller, on "GamePlay". Awake begins the level, Update runs the countdown, and
/// the Show methods end it with their dialog. Completing level n opens level n + 1 in the level
/// list. The pause, resume, next and menu buttons call the methods of the same names.
/// </summary>
public class GameController : MonoBehaviour
{
	/// <summary>
	/// Seconds on the countdown when the level starts.
	/// </summary>
	public float levelTime = 120f;
	public tk2dTextMesh timerText;
	public GameObject levelCompleteDialog;
	public GameObject gameOverDialog;
	public GameObject levelOverDialog;
	public GameObject timeOverDialog;
	public GameObject pauseDialog;

	/// <summary>
	/// Puts back what the last level changed before any script's Start reads it; the menu's
	/// choices are kept.
	/// </summary>
	void Awake ()
	{
		GameManager gm = GameManager.Instance;
		gm.count = 1;
		gm.i = 1;
		gm.cars = 0;
		gm.point = 0;
		gm.enemy = 0;
		gm.enemy1 = gm.enemy2 = gm.enemy3 = gm.enemy4 = false;
		gm.gamewin = gm.gameover = gm.time = gm.pause = false;
		gm.check1 = 0;
		gm.popcheck = 0;
		gm.FadeProcess = false;
		gm.fuelend = false;
		gm.fuelamount = 1;
		gm.parkingbar = 0;
		gm.fueling = 0;
		gm.atmcardenter = gm.pincodeaccept = gm.amountcompare = false;
		gm.pincode = 0;
		gm.amountcount = 0;
		gm.f_Seconds = levelTime;
		gm.b_IsTimeEnable = true;
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	void Update ()
	{
		if (GameManager.Instance.b_IsTimeEnable && !GameManager.Instance.pause) {
			GameManager.Instance.f_Seconds -= Time.deltaTime;
			if (GameManager.Instance.f_Seconds <= 0) {
				GameManager.Instance.f_Seconds = 0;
				GameManager.Instance.time = true;
				GameManager.Instance.check1 = 1;
				ShowTimeOver ();
			}
			timerText.text = ((int)GameManager.Instance.f_Seconds).ToString ();
		}
	}

	public void ShowLevelCompleteDialog ()
	{
		if (levelCompleteDialog.activeSelf) {
			return;
		}
		GameManager.Instance.gamewin = true;
		int next = GameManager.Instance.i_CurrentLevel + 1;
		if (next <= 12) {
			PlayerPrefsX.SetBool ("LEVEL_" + next + "_LOCKED", false);
		}
		Show (levelCompleteDialog);
	}

	public void ShowGameOverDialog ()
	{
		GameManager.Instance.gameover = true;
		Show (gameOverDialog);
	}

	public void ShowLevelOverDialog ()
	{
		GameManager.Instance.gameover = true;
		Show (levelOverDialog);
	}

	public void ShowTimeOver ()
	{
		GameManager.Instance.time = true;
		Show (timeOverDialog);
	}

	/// <summary>
	/// Stops the countdown and shows the dialog, once.
	/// </summary>
	void Show (GameObject dialog)
	{
		GameManager.Instance.b_IsTimeEnable = false;
		dialog.SetActive (true);
	}

	public void pause ()
	{
		GameManager.Instance.pause = true;
		Time.timeScale = 0;
		pauseDialog.SetActive (true);
	}

	public void resume ()
	{
		GameManager.Instance.pause = false;
		Time.timeScale = 1;
		pauseDialog.SetActive (false);
	}

	/// <summary>
	/// Back to the menu, which opens the level list of the vehicle for the next level.
	/// </summary>
	public void next ()
	{
		GameManager.Instance.nextlevel = true;
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Back to the menu's first panel, as levelselection's backlevl does.
	/// </summary>
	public void menu ()
	{
		GameManager.Instance.nextlevel = false;
		GameManager.Instance.backlevel = true;
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
}
