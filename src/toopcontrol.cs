/*
 * Turns three objects with iTween local rotations: toopo pitches on x between -30 and 9, toopo1
 * spins on z toward plus or minus 1080, and toopo2 moves on x between 0 and -90. The stop methods
 * pause a tween, and each move resumes first so a paused object moves again. Most moves clear
 * GameManager's up and down flags; up1 and down1 set one of them instead.
 */
using UnityEngine;

public class toopcontrol : MonoBehaviour {
	public GameObject toopo;
	public GameObject toopo1, toopo2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void up(){
		GameManager.Instance.up = false;
		GameManager.Instance.down = false;
		iTween.Resume (toopo);
		iTween.RotateTo (toopo, iTween.Hash ("x", -30f, "islocal", true, "speed", 15f, "easeType",iTween.EaseType.linear));
	}

	public void stop(){
		iTween.Pause (toopo);
	}
	public void stop1(){
		iTween.Pause (toopo1);
	}
	public void stop2(){
		iTween.Pause (toopo2);
	}
	public void down(){
		GameManager.Instance.up = false;
		GameManager.Instance.down = false;
		iTween.Resume (toopo);
		iTween.RotateTo (toopo, iTween.Hash ("x", 9f, "islocal", true, "speed", 15f, "easeType",iTween.EaseType.linear));
	}
	public void right(){
		GameManager.Instance.up = false;
		GameManager.Instance.down = false;
		iTween.Resume (toopo1);
		// 1080 degrees is three full turns, at a speed of 25 instead of the 15 used for the x
		// moves.
		iTween.RotateTo (toopo1, iTween.Hash ("z", 1080f, "islocal", true, "speed", 25f, "easeType",iTween.EaseType.linear));
	}
	public void left(){
		GameManager.Instance.up = false;
		GameManager.Instance.down = false;
		iTween.Resume (toopo1);
				iTween.RotateTo (toopo1, iTween.Hash("z",-1080f,"islocal",true,"speed",25f,"easeType",iTween.EaseType.linear));
	}
	public void up1(){
		// up1 sets down to true and down1 sets up to true, the reverse of their own names.
		GameManager.Instance.down = true;
		GameManager.Instance.up = false;
		Debug.Log ("log");
		iTween.Resume (toopo2);
		iTween.RotateTo (toopo2,iTween.Hash("x",0f,"islocal",true,"speed",15f,"easeType",iTween.EaseType.linear));
	}
	public void down1(){
		iTween.Resume (toopo2);
		GameManager.Instance.up = true;
		GameManager.Instance.down = false;
		iTween.RotateTo (toopo2, iTween.Hash ("x", -90f, "islocal", true, "speed", 15f, "easeType",iTween.EaseType.linear));
	}
}
