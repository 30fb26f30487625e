/*
 * Switches between driving the truck and using toopcontrol, with GameManager.Instance.i recording
 * the mode: toop1 sets it to 2, and ship1 sets it back to 1. toop1 freezes the truck, turns off
 * BarrelEffect and boatsaver, scales truckcontrol to zero, moves too2 to canopoint and swaps
 * cameras; ship1 reverses each of these steps.
 */
using UnityEngine;


public class controlshift : MonoBehaviour {

	public GameObject truck;
	public GameObject cam;
	public GameObject cam1;
	public GameObject boat;
	public GameObject boatsaver;
	public GameObject top1;
	public GameObject too2;
	public GameObject canopoint;
	public GameObject camer;
	public GameObject toopcontrol;
	public GameObject shipbtn;
	public GameObject toopbtn;
	public GameObject[] truckcontrol;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	public void toop1(){
		GameManager.Instance.i=2;
		toopbtn.SetActive(false);
		camer.SetActive(false);
		top1.SetActive(false);
		// The slider is set to 0.35 before it is scaled away, so it shows that value when ship1
		// brings it back.
		truckcontrol[3].GetComponent<UnityEngine.UI.Slider>().value=0.35f;
		too2.transform.position=canopoint.transform.position;

		boatsaver.SetActive(false);
		boat.GetComponent<BarrelEffect>().enabled=false;
		truck.GetComponent<Rigidbody>().isKinematic=true;
		truckcontrol[0].transform.localScale=Vector3.zero;
		truckcontrol[1].transform.localScale=Vector3.zero;
		truckcontrol[2].transform.localScale=Vector3.zero;
		truckcontrol[3].transform.localScale=Vector3.zero;
		toopcontrol.SetActive(true);
		cam1.SetActive(true);
		cam.SetActive(false);
		shipbtn.SetActive(true);
	}
	/// <summary>
	/// Reverses toop1: i returns to 1, the crane goes back to a fixed local position and the truck
	/// can be driven again.
	/// </summary>
	public void ship1(){
		GameManager.Instance.i=1;
		toopcontrol.SetActive(false);
		if(GameManager.Instance.cars==0){
			// camer comes back only while cars is 0; controlshide.ending sets cars to 1.
			camer.SetActive(true);
		}
		too2.transform.localPosition=new Vector3(-1881.0f,6.37f,474.0f);
		top1.SetActive(true);
		shipbtn.SetActive(false);
		cam.SetActive(true);
		cam1.SetActive(false);
		truckcontrol[0].transform.localScale=Vector3.one;
		truckcontrol[1].transform.localScale=Vector3.one;
		truckcontrol[2].transform.localScale=new Vector3(2,2,2);
		truckcontrol[3].transform.localScale=new Vector3(2,2,2);
		boat.GetComponent<BarrelEffect>().enabled=true;
		truck.GetComponent<Rigidbody>().isKinematic=false;
		toopbtn.SetActive(true);
		boatsaver.SetActive(true);
	}
}
