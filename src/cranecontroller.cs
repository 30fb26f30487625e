using UnityEngine;

public class cranecontroller : MonoBehaviour {
	public GameObject[] controls;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Rotates controls[0] to x = 108000 degrees at 200 degrees per second, about 540 seconds of
	/// continuous turning.
	/// </summary>
	public void up(){
		iTween.RotateTo(controls[0],iTween.Hash("x",108000f,"speed",200f,"easeType",iTween.EaseType.linear,"isLocal",true));
	}
	public void down(){
	}
	public void right(){
	}
	public void left(){
	}
	public void up1(){
	}
	public void down1(){
	}

}
