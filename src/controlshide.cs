/*
 * Switches the HUD between truck driving and two other control modes and runs a fade cutscene.
 * fire sets a flag that Update polls. On level 1 this shows fies[0]; on level 2 it shows fies[1]
 * and starts fad once. fad starts fadeOut, which makes fadeImg opaque, hides came and ship, then
 * runs fadeIn. fadeIn clears the image and calls animation, and ending runs 4 s later to restore
 * controls, make boatship the map target and enable that level's arrows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class controlshide : MonoBehaviour {
	public GameObject[] controls;
	public GameObject toopcontrols;
	public GameObject shipbtn;
	public GameObject topobtn;
	public GameObject ship;
	public GameObject map;
	public GameObject ani;
	public GameObject came;
	public GameObject boatship;
	public GameObject cam1;
	public GameObject playerbar;
	public GameObject cam2;
	public GameObject[] ships;
	public GameObject[] fies;
	public GameObject[] arr;
	public GameObject[] playerarr;
	/// <summary>
	/// Set only by fire; Update checks it every frame.
	/// </summary>
	bool fir;
	public GameObject Explosion;
	bool check;
	/// <summary>
	/// tranparancy counts alpha up during fadeOut, and tranparancy1 counts it down during fadeIn.
	/// </summary>
	public float tranparancy;
	public float tranparancy1 = 1;
	public GameObject fadeImg;
	void Start () {
		fir = false;
		check = false;
		
	}
	
	// Update is called once per frame
	void Update (){
		if(fir){
		 if (GameManager.Instance.i_CurrentLevel == 1){
			fies[0].SetActive(true);

		}else if(GameManager.Instance.i_CurrentLevel == 2 && check==false){
			// check makes the level-2 branch run once, so fad is invoked only a single time.
			check=true;
			fies[1].SetActive(true);
			Invoke("fad",1);
		}
		}


	}
	public void shipcontrols(){

		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;

		ship.GetComponent<Rigidbody>().isKinematic=true;
	
		// Level 1 hides both mode buttons; other levels hide only topobtn, so shipbtn stays
		// available.
		if(GameManager.Instance.i_CurrentLevel==1){
			topobtn.SetActive(false);
			shipbtn.SetActive(false);
		}
		else{
			topobtn.SetActive(false);
		}


		cam2.SetActive(false);
		// Ship mode keeps the arr[0] map icon visible and scales controls 0–3 to zero; toopcontrol
		// hides both icons and turns off toopcontrols instead.
		arr[0].GetComponent<KGFMapIcon>().SetVisibility(true);
		map.SetActive(false);
		controls[0].transform.localScale=Vector3.zero;
		controls[1].transform.localScale=Vector3.zero;
		controls[2].transform.localScale=Vector3.zero;
		controls[3].transform.localScale=Vector3.zero;

		if(GameManager.Instance.i_CurrentLevel==7 || GameManager.Instance.i_CurrentLevel==10){
			playerbar.SetActive(false);
		}

	}
	public void toopcontrol(){
		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;
		ship.GetComponent<Rigidbody>().isKinematic=true;
		if(GameManager.Instance.i_CurrentLevel==1){
			topobtn.SetActive(false);
			shipbtn.SetActive(false);
		}
		else{
			shipbtn.SetActive(false);
		}
		cam2.SetActive(false);
		arr[0].GetComponent<KGFMapIcon>().SetVisibility(false);
		playerarr[0].GetComponent<KGFMapIcon>().SetVisibility(false);
		map.SetActive(false);
		toopcontrols.SetActive(false);

		if(GameManager.Instance.i_CurrentLevel==7 || GameManager.Instance.i_CurrentLevel==10){
			playerbar.SetActive(false);
		}


	}
	public void fire(){
		fir = true;
	}
	public IEnumerator fadeOut()
	{
		// Audio stays paused through the whole cutscene until ending resumes it.
		AudioListener.pause = true;
		fadeImg.SetActive(true);	
		
		yield return new WaitForSeconds(0.15f);	
		Color colr = fadeImg.GetComponent<UnityEngine.UI.Image>().color;
		tranparancy=tranparancy+0.1f;
		colr.a = tranparancy;
		fadeImg.GetComponent<UnityEngine.UI.Image>().color = colr;
		// Each call waits 0.15 s, adds 0.1 to alpha and, below 1, starts a new coroutine for the
		// next step. Starting from 0, about ten steps reach full opacity.
		if(fadeImg.GetComponent<UnityEngine.UI.Image>().color.a < 1)
		{
			StartCoroutine(fadeOut());
		}else
		{
			// At full opacity, the image covers the screen for 1 s while came and ship are hidden
			// behind it.
			yield return new WaitForSeconds(1);	
			came.SetActive(false);
			ship.SetActive(false);
			StartCoroutine(fadeIn());
			if(GameManager.Instance.FadeProcess == false)
			{
			}
		}
	}
	IEnumerator fadeIn()
	{
			
			
		yield return new WaitForSeconds(0.1f);	
			Color colr = fadeImg.GetComponent<UnityEngine.UI.Image>().color;
			tranparancy1=tranparancy1 - 0.1f;
			colr.a = tranparancy1;
			fadeImg.GetComponent<UnityEngine.UI.Image>().color = colr;
			// Same stepping in reverse, 0.1 s per 0.1 of alpha, until alpha reaches 0.
			if(fadeImg.GetComponent<UnityEngine.UI.Image>().color.a > 0)
			{
				StartCoroutine(fadeIn());
			}else
			{
				// The counters go back to 0 and 1 only when FadeProcess was still false, and
				// FadeProcess is then set to true.
				if(GameManager.Instance.FadeProcess == false)
				{
					
					Debug.Log("bbb");
					GameManager.Instance.FadeProcess =  true;
					tranparancy=0;
					tranparancy1 = 1;
				}
				fadeImg.SetActive(false);
				animation();

				
			}
	}
	public void fad(){
		ships[0].SetActive(false);
		StartCoroutine(fadeOut());
	}
	public void wait(){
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

		public void animation()
	{
		ani.SetActive(true);
		Invoke("ending",4);
	}
	public void ending()
	{
		ani.SetActive(false);
		// cars and i are set before unhidecontrol reads cars, so it turns cam2 off.
		GameManager.Instance.cars=1;
		GameManager.Instance.i=1;
		unhidecontrol();
		boatship.SetActive(true);
		map.GetComponent<KGFMapSystem>().SetTarget (boatship);
		if(GameManager.Instance.i_CurrentLevel==2){
			arr[1].SetActive(true);
			arr[2].SetActive(true);
			// Both levels resume the audio that fadeOut paused for the cutscene.
			AudioListener.pause = false; 
		}else if(GameManager.Instance.i_CurrentLevel==11){
			arr[3].SetActive(true);
			arr[4].SetActive(true);
			arr[5].SetActive(true);
			AudioListener.pause = false;
		}
		
	}
	public void unhidecontrol(){
		cam1.SetActive(true);
		if(GameManager.Instance.cars==0){
			cam2.SetActive(true);
		}
		else{
			cam2.SetActive(false);
		}
		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=true;
		controls[0].transform.localScale=Vector3.one;
		controls[1].transform.localScale=Vector3.one;
		// Controls 2 and 3 return at scale 2, not 1.
		controls[2].transform.localScale=new Vector3(2,2,2);
		controls[3].transform.localScale=new Vector3(2,2,2);
		map.SetActive(true);
	}
}
