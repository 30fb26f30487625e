/*
 * Tracks a health bar and the end of a match. Each damage call cuts the bar's fill by 0.4. Unless
 * the match is already won, paused or timed out, gameover flags GameManager, hides HUD objects and
 * asks GameController for the dialog. ist and second schedule wait and wait1 after 0.75 seconds.
 * On levels 7 and 10 these hide one or two and destroy the matching arr entry, and when
 * GameManager.enemy equals 2 they declare a win and add five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class shiphealth : MonoBehaviour {
	public Image bar;
	public GameObject truck,playerbar,toop,enemybar;
	public GameObject[] controls;
	public GameObject one,two;
	public GameObject[]arr, fires;
	bool check;
	// Use this for initialization
	void Start () {
		check = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void damagehealth(){
	 // From a full bar of 1 the fill goes 1, 0.6, 0.2, so the third call takes it to zero or
	 // below.
	 if (bar.fillAmount > 0) {
			bar.fillAmount = bar.fillAmount-0.4f;
		}
	}
	public void damagehealth1(){
		if (bar.fillAmount > 0) {
			bar.fillAmount = bar.fillAmount-0.4f;
		}
	}
	public void ist(){
		// Invoke finds wait by its name string, so renaming that method breaks the delay without
		// any compile error.
		Invoke ("wait", 0.75f);

	}
	public void second(){
		Invoke ("wait1", 0.75f);
	}
	public void gameover(){
		// Returns early once the match is won, paused or timed out, so the game over dialog is not
		// shown on top of those states.
		if (GameManager.Instance.gamewin || GameManager.Instance.pause || GameManager.Instance.time) {
						return;
				}
		Debug.Log ("bjdcndc");
				GameManager.Instance.popcheck = 1;
				GameManager.Instance.gameover = true;
				playerbar.SetActive (false);
				GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;
				// When i equals 1, the four controls are shrunk to zero scale rather than
				// deactivated; otherwise only toop is hidden.
				if (GameManager.Instance.i == 1) {
						controls [0].transform.localScale = Vector3.zero;
						controls [1].transform.localScale = Vector3.zero;
						controls [2].transform.localScale = Vector3.zero;
						controls [3].transform.localScale = Vector3.zero;
				} else {
						toop.SetActive (false);
				}
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowGameOverDialog();

	}

	public void ok(){
				fires [0].SetActive(true);
		}
	public void ok1(){
				fires [1].SetActive(true);
		
	}
	public void wait(){
				if (GameManager.Instance.i_CurrentLevel == 7) {
						one.SetActive (false);
						fires [0].SetActive(true);
						Destroy (arr [0]);
				}
			else if(GameManager.Instance.i_CurrentLevel == 10){
				one.SetActive (false);
				fires [0].SetActive(true);
				Destroy (arr [0]);
			}
			if (GameManager.Instance.enemy == 2) {

				enemybar.SetActive (false);
				GameManager.Instance.gamewin = true;
				
				GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 5;
				
				GameObject.Find ("GamePlay").GetComponent<controlshide> ().shipcontrols ();
				GameObject.Find ("GamePlay").GetComponent<controlshide> ().wait ();
			}
	}

	public void wait1(){
				if (GameManager.Instance.i_CurrentLevel == 7) {
						two.SetActive (false);
						Destroy (arr [1]);
				}
			else if(GameManager.Instance.i_CurrentLevel == 10){
						two.SetActive (false);
				Destroy (arr [1]);
			}
		if (GameManager.Instance.enemy == 2) {
			
			enemybar.SetActive (false);
			GameManager.Instance.gamewin = true;
			
			GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 5;
				
		GameObject.Find ("GamePlay").GetComponent<controlshide> ().shipcontrols ();
			GameObject.Find ("GamePlay").GetComponent<controlshide> ().wait ();
		}
		}
}
