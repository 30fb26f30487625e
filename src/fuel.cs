/*
 * Drains a shared fuel value while the vehicle moves fast enough and shows it as the width of a
 * clipped fuel bar. When fuel reaches zero, controlof hides the driving controls and HUD, sets the
 * game-over flags and schedules wait, which opens the game-over dialog.
 */
using UnityEngine;

public class fuel : MonoBehaviour
{
	public float dist;
	public GameObject[] controls;
	public GameObject filling;
	private float increse = 1f;
	public float speed = 0.005f;

	void Start ()
	{
	}

	void Update ()
	{

		// GameManager.Instance.carsno picks the speed source and threshold. Each frame over the
		// threshold subtracts 0.02 × speed, which is 0.0001 with the default speed, and the
		// reduced value becomes the bar's clip width. carsno 1 has no branch, so its fuel never
		// drains.
		if (GameManager.Instance.carsno == 2) {
			if (gameObject.GetComponent<RCC_CarControllerV3>().speed > 7) {
			filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect (00f, 0f, (GameManager.Instance.fuelamount-=0.02f*speed), 1f);
			} 
		} else if (GameManager.Instance.carsno == 3) {
			if (gameObject.GetComponent<RCC_CarControllerV3>().speed > 10) {
			filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect (00f, 0f, (GameManager.Instance.fuelamount-=0.02f*speed), 1f);
			}
		} else if (GameManager.Instance.carsno == 0) {
		if (gameObject.GetComponent<BikeControl>().speed > 10 ) {
			filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect (00f, 0f, (GameManager.Instance.fuelamount-=0.02f*speed), 1f);
		}
		}
		// controlof sets fuelend, so this fires only once per run.
		if (GameManager.Instance.fuelamount <= 0 && !GameManager.Instance.fuelend) {
			controlof ();
		}
	}

	public void wait1 ()
	{
		dist = 0;
	}

	public void controlof ()
	{
		// controls needs at least nine entries. Entries 0, 1, 5 and 6 are always shrunk to zero; 2
		// and 3 are shrunk when GameManager.Instance.i is 1, and 4 otherwise; 7 and 8 are
		// deactivated.
		controls [0].transform.localScale = Vector3.zero;
		controls [1].transform.localScale = Vector3.zero;
		controls [5].transform.localScale = Vector3.zero;
		controls [6].transform.localScale = Vector3.zero;
		if (GameManager.Instance.i == 1) {
			controls [2].transform.localScale = Vector3.zero;
			controls [3].transform.localScale = Vector3.zero;
		} else {
			controls [4].transform.localScale = Vector3.zero;
		}
		controls [7].SetActive (false);
		controls [8].SetActive (false);
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;
		GameManager.Instance.b_IsTimeEnable = false;
		GameManager.Instance.gameover = true;
		GameManager.Instance.fuelend = true;

		Invoke ("wait", 0.25f);
	}

	public void wait ()
	{
		// If gamewin, pause or time is set by the time this delayed call runs, no dialog opens.
		if (GameManager.Instance.gamewin||GameManager.Instance.pause||GameManager.Instance.time) {
		} else {
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowGameOverDialog ();
		}
	}
}
