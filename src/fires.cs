using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Ends the game when the player touches a fire: hides the pause button, timer and controls, then
/// shows Game Over after a delay.
/// </summary>
public class fires : MonoBehaviour
{
    public GameObject[] fir;
    public GameObject[] controls;
    public GameObject timer;
    bool check;
    bool check1;
    // Use this for initialization
    void Start()
    {

        check = false;
        check1 = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the chosen fire object on every frame once it is set.
        if (check == true)
        {
            fir[0].SetActive(true);
        }
        else if (check1 == true)
        {
            fir[1].SetActive(true);
        }
    }
    public void OnTriggerEnter(Collider cool)
    {
        // popcheck 0 means no game-over popup yet; wait sets it to 1 so later fires do nothing, and
        // a fire touched while wait is pending does nothing either.
        if (cool.tag == "fire" && GameManager.Instance.popcheck == 0 && !IsInvoking("wait"))
        {
            Debug.Log("firehit11");
            // indicate chooses which fire object in fir to show; any value other than 1 or 2 shows
            // neither.
            if (GameManager.Instance.indicate == 1)
            {
                check = true;
            }
            else if (GameManager.Instance.indicate == 2)
            {
                check1 = true;
            }
            GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;
			timer.GetComponent<AudioSource>().Stop();
			// Zero scale hides each control and disabling the Button blocks clicks, so the player
			// can't drive during the delay.
			controls[0].transform.localScale = Vector3.zero;
			controls[0].GetComponent<Button> ().enabled = false;
			controls[1].transform.localScale = Vector3.zero;
			controls[1].GetComponent<Button> ().enabled = false;
			controls[2].transform.localScale = Vector3.zero;
			controls[2].GetComponent<Button> ().enabled = false;
			controls[3].transform.localScale = Vector3.zero;
			controls[3].GetComponent<Button> ().enabled = false;
			// Adds 7 seconds to the countdown right when the fire is hit.
			GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 7;
			// The 5 second delay lets the fire show before the dialog.
			Invoke ("wait",5f);
        }
    }
	public void wait()
	{
		// A win, pause or time flag set during the delay stops Game Over, and popcheck then stays
		// 0.
		if (GameManager.Instance.gamewin == true||GameManager.Instance.pause==true||GameManager.Instance.time==true) 
		{
			return;
		}
		GameManager.Instance.popcheck = 1;
		GameManager.Instance.gameover = true;
		GameObject.Find("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
	}
}
