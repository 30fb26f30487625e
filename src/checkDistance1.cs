/*
 * A refuel station that fills a progress bar while the player stays within 1.5 units of it and
 * faces within 7 degrees of its heading, then tries to charge 500 "Dollars" from PlayerPrefs. A
 * full bar calls hide, which takes one of two timed paths: paid (animation, then controlhide 5 s
 * later, then unhide) or unpaid (a notice, then outofmoney 3 s later). Both paths hide the HUD and
 * timer while they run and restore them at the end. The station then deactivates itself and
 * schedules fuelfill to bring it back, 30 s after paying and 10 s after failing to pay. The other
 * public methods add bonus seconds or open GameController's level-complete or time-over dialog,
 * depending on GameManager flags.
 */
using UnityEngine;

public class checkDistance1 : MonoBehaviour {

	public float speed=1.25f;
	public GameObject bar;
	public GameObject filling;
	public GameObject player;
	public GameObject map;
	public GameObject cambtn;
	public GameObject refers;
	public GameObject fuelfilling;
	public GameObject[] camers;
	public GameObject[] anim;
	public GameObject[] players;
	public GameObject[] points;
	public GameObject[] controls;
	public Material[] parkingmt;
	public Material[] arrowmt;
	/// <summary>
	/// increse is the fill amount that the bar's clip width is derived from; it is zeroed when the
	/// player moves 3 units away and whenever hide runs.
	/// </summary>
	float  increse,increse2,xDist,zDist;
	bool check,check1,check2,check3;
	float y_euler;
	float X_euler;
	// Use this for initialization
	void  Start () {
		check= false;
		check1= false;
		check2= false;
		check3= false;
		// The Inspector value of speed is replaced here, so the fill rate is always 0.4 per
		// second.
		speed=0.4f;
		if(GameManager.Instance.i_CurrentLevel==3 && GameManager.Instance.count==1){
			this.gameObject.SetActive(false);
		}
		else if (GameManager.Instance.i_CurrentLevel==6 && GameManager.Instance.count==1){
			this.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void  Update () {
		// Vector3.Distance is never negative, so only the 1.5 upper bound below has any effect;
		// between 1.5 and 3 units, neither branch runs and the bar and increse keep their state.
		zDist = Vector3.Distance(player.transform.position, this.gameObject.transform.position);
		// DeltaAngle gives the signed shortest difference in degrees, from -180 to 180, so
		// headings of 359 and 2 count as 3 degrees apart.
		y_euler=Mathf.DeltaAngle(this.gameObject.transform.eulerAngles.y, player.transform.eulerAngles.y);
        if (zDist >= 3)
		{
			bar.SetActive(false);
			increse=0;
		}
		if(zDist >= -1.5 &&  zDist <= 1.5f) {
			bar.SetActive(true);
			if( increse<0.5f){
			// Without alignment, the width follows increse only until increse reaches 0.5, so the
			// bar stops just past half and can't complete.
			filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, increse += Time.deltaTime * speed, 1);
			}
			if (y_euler >= -7 && y_euler <= 7){
			bar.SetActive(true);
			// When aligned, increse grows twice per frame while below 0.5 and once after that, and
			// the width is half of increse. At speed 0.4, reaching 0.5 takes about 0.625 s, and
			// the remaining 1.5 to get increse to 2 (width 1) takes 3.75 s, about 4.4 s in all.
			filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, (increse += Time.deltaTime * speed)/2, 1);
			}
			else {
			}
			if(bar.activeSelf==true)
			{
				// Reaching full width calls hide, which turns this script off so that the bar
				// charges once; fuelfill turns it back on.
				if(filling.GetComponent<tk2dClippedSprite>().ClipRect.width>=1)
				{
					player.GetComponent<Rigidbody>().isKinematic=true;
					hide();
				}
			}
			else{
				increse=0.0f;
				increse2=0.0f;
			}
	    }
	}
	public void hide(){
		this.enabled = false;
		// The fill starts again from empty when the station comes back.
		increse = 0;

		if(PlayerPrefs.GetInt("Dollars")>=500){
			
			PlayerPrefs.SetInt ("Dollars",PlayerPrefs.GetInt ("Dollars")-500);
			bar.SetActive(false);
			map.SetActive(false);
			controls[0].transform.localScale=Vector3.zero;
			controls[1].transform.localScale=Vector3.zero;
			controls[4].SetActive(false);
			controls[5].SetActive(false);
			// GameManager.Instance.i selects the control set: 1 hides controls 2 and 3, any other
			// value hides controls 7. controlhide restores the same set.
			if(GameManager.Instance.i==1){

				controls[2].transform.localScale=Vector3.zero;
				controls[3].transform.localScale=Vector3.zero;
			}
			else{
				controls[7].transform.localScale=Vector3.zero;
			}
			controls[6].SetActive(false);
			controls[8].SetActive(false);
			GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;
			GameManager.Instance.b_IsTimeEnable =false;
			animation();
		}
		else{
			
			bar.SetActive(false);

			GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;
			// Unpaid path: controls[9] is shown by scaling it up, and map and the other controls
			// stay as they were.
			controls[9].transform.localScale=Vector3.one;
			Invoke("outofmoney",3);
		}
	}
	public void controlhide()
	{
		anim[0].SetActive(false);
		anim[1].SetActive(true);
		// Refuelling sets the fuel amount and the fuel gauge clip to full width.
		GameManager.Instance.fuelamount=1;
		fuelfilling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,1,1);
		map.SetActive(true);
		controls[0].transform.localScale=Vector3.one;
		controls[1].transform.localScale=Vector3.one;

		controls[4].SetActive(true);
		controls[5].SetActive(true);
		if(GameManager.Instance.i==1){
			
			controls[2].transform.localScale=Vector3.one;
			controls[3].transform.localScale=Vector3.one;
		}
		else{
			controls[7].transform.localScale=Vector3.one;
		}
		controls[6].SetActive(true);
		controls[8].SetActive(true);
		// Resumes any audio paused with AudioListener.pause.
		AudioListener.pause = false; 
		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=true;
		GameManager.Instance.b_IsTimeEnable =true;
		unhide();
	}
	public void animation()
	{
		anim[1].SetActive(false);
		anim[0].SetActive(true);
		anim[0].GetComponent<Animation>().Play();
		Invoke("controlhide",5);
	}

	public void unhide(){
		player.GetComponent<Rigidbody>().isKinematic=false;
		// fuelfill is scheduled before the object deactivates itself, which makes the station
		// return after 30 s.
		Invoke ("fuelfill",30);
		this.gameObject.SetActive(false);
	}
	public void wait(){
		// If a game-over, time or pause flag is set, check1 equal to 1 shows time-over; any other
		// check1 is set to 2 and gets level complete.
		if(GameManager.Instance.gameover==true || GameManager.Instance.time==true || GameManager.Instance.pause==true)
		{
			if(GameManager.Instance.check1==1){
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowTimeOver();
			}else 
			{
				GameManager.Instance.check1 =2;
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}else
		{
			GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		}
	}
	
	void showChart()
	{
		TsAdsManager.ShowChartboost();
	}
	public void wait1(){
		// Does nothing when any end or pause flag is set; otherwise marks the game won.
		if(GameManager.Instance.gameover==true || GameManager.Instance.time==true || GameManager.Instance.pause==true)
		{
		}else
		{
			GameManager.Instance.gamewin= true;
			GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		}
	}
	public void wait2(){
		if(GameManager.Instance.gameover==true || GameManager.Instance.time==true || GameManager.Instance.pause==true)
		{
		}else
		{
			GameManager.Instance.gamewin= true;
			GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		}
	}
	public void free(){
		anim[0].SetActive(true);
		// Each free variant adds bonus seconds (3, 5 or 4) and calls wait after a delay.
		GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds + 3;
		Invoke("wait",2.5f);
	}
	public void free1(){
		anim[0].GetComponent<Animation>().Play();
		GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds + 5;
		Invoke("wait",3);
	}
	public void free2(){
		anim[0].GetComponent<Animation>().Play();
		GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds + 4;
		Invoke("wait",2.5f);
	}
	public void complete(){
		if(GameManager.Instance.gameover==true || GameManager.Instance.time==true || GameManager.Instance.pause==true)
		{
			if(GameManager.Instance.check1==1){
				// Unlike wait, this path also raises time, and the level-complete paths set
				// gamewin.
				GameManager.Instance.time = true;
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowTimeOver();
			}else
			{
				GameManager.Instance.check1 =2;
				GameManager.Instance.gamewin= true;
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}else
		{
			GameManager.Instance.gamewin= true;
			GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		}
	}
	public void outofmoney()
	{
		controls[9].transform.localScale=Vector3.zero;
		// Releases the player frozen in Update, since no refuel animation runs on this path.
		player.GetComponent<Rigidbody>().isKinematic = false;
		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=true;
		Invoke("fuelfill",10);
		this.gameObject.SetActive(false);
	}
	public void fuelfill(){
		this.gameObject.SetActive(true);
		// Both calls are needed: deactivation came from unhide or outofmoney, and the disabled
		// component came from hide.
		this.enabled = true;
	}
}
