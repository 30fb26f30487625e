/*
 * Trigger handling plus a Sit button. Entering an "AtmOn" trigger deactivates that collider, swaps
 * control sets and stops the timer. Entering a "MissionCollider" trigger sets GameManager point to
 * 1 and shows sitbtn, and leaving any trigger clears both. Sit switches points per level and sets
 * mode i to 2. It also swaps cameras and rescales controls 2–5.
 */
using UnityEngine;

public class controlswitch : MonoBehaviour {

	public GameObject[] controls;
	public GameObject[] points;
	public GameObject cam;
	public GameObject cam1;
	public GameObject sitbtn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OnTriggerEnter(Collider col){

		if(col.tag=="AtmOn"){
			// Turning the collider off means each "AtmOn" trigger fires only once.
			col.gameObject.SetActive(false);

			controls[0].SetActive(false);
			controls[1].SetActive(false);
			cam.SetActive(false);
			controls[7].SetActive(true);
			controls[8].SetActive(true);
			controls[9].SetActive(false);
			controls[10].SetActive(false);
			controls[11].SetActive(false);
			GameManager.Instance.b_IsTimeEnable =false;
			
		}
		else if(col.tag=="MissionCollider"){
			GameManager.Instance.point=1;
			sitbtn.SetActive(true);
		}
	}
	public void OnTriggerExit(Collider co){
		// Runs when leaving any trigger, not just "MissionCollider".
		GameManager.Instance.point=0;
		sitbtn.SetActive(false);

	}
	public void Sit(){
		GameManager.Instance.point=1;
		// Level 1 only swaps points. Levels 3, 4, 5, 7 and 10 also unfreeze the rigidbodies of
		// controls 6 and 8. Any other level skips this chain but still runs the switch below.
		if(GameManager.Instance.i_CurrentLevel==1){
			points[0].SetActive(false);
			points[1].SetActive(true);
		}
		else if(GameManager.Instance.i_CurrentLevel==3){
			points[2].SetActive(true);
			points[3].SetActive(false);
			controls[6].GetComponent<Rigidbody>().isKinematic=false;
			controls[8].GetComponent<Rigidbody>().isKinematic=false;
		}
		else if(GameManager.Instance.i_CurrentLevel==4){
			points[4].SetActive(true);
			points[5].SetActive(false);
			controls[6].GetComponent<Rigidbody>().isKinematic=false;
			controls[8].GetComponent<Rigidbody>().isKinematic=false;
		}
		else if(GameManager.Instance.i_CurrentLevel==5){
			points[7].SetActive(true);
			points[6].SetActive(false);
			controls[6].GetComponent<Rigidbody>().isKinematic=false;
			controls[8].GetComponent<Rigidbody>().isKinematic=false;
		}
		else if(GameManager.Instance.i_CurrentLevel==7){
			points[9].SetActive(true);
			points[8].SetActive(false);
			controls[6].GetComponent<Rigidbody>().isKinematic=false;
			controls[8].GetComponent<Rigidbody>().isKinematic=false;
		}
		else if(GameManager.Instance.i_CurrentLevel==10){
			points[11].SetActive(true);
			points[10].SetActive(false);
			controls[6].GetComponent<Rigidbody>().isKinematic=false;
			controls[8].GetComponent<Rigidbody>().isKinematic=false;
		}
		cam.SetActive(false);
		sitbtn.SetActive(false);
		// Setting i to 2 makes checkDistance1.hide and controlhide use controls[7] instead of
		// controls 2 and 3.
		GameManager.Instance.i=2;
		controls[0].SetActive(false);
		controls[1].SetActive(false);
		controls[13].SetActive(true);
		controls[2].transform.localScale=Vector3.one;
		controls[3].transform.localScale=new Vector3(1.25f,1.25f,1.25f);
		controls[4].transform.localScale=new Vector3(1.25f,1.25f,1.25f);
		controls[5].transform.localScale=Vector3.one;
		cam1.SetActive(true);
		controls[0].SetActive(false);
		controls[12].SetActive(true);
		controls[7].SetActive(true);

	}
	public void wait(){
	}
}
