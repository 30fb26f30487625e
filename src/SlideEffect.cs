using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	private float angle ;
	private float time ;

	private float speed;

	private  string axis;

	/// <summary>
	/// A single static flag shared by every SlideEffect; it is cleared when a slide begins and set
	/// by rotateDone.
	/// </summary>
	public static bool isSlideEffectDone =true;

	/// <summary>
	/// MonoBehaviours are created through AddComponent, and that call does not pass these
	/// arguments.
	/// </summary>
	public SlideEffect(float angle,float time,float speed, string axis){
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}


	// Use this for initialization
	void Start () {
	}

	IEnumerator slideEffect(float angle,float time,float speed, string axis){
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		// Waits half a second before rotating; the component removes itself when the tween
		// completes, in rotateDone.
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
	}

	public void rotateDone(){
		isSlideEffectDone = true;
		Destroy (gameObject.GetComponent<SlideEffect> ());
	}
	~SlideEffect(){
		angle  = 0 ;
		speed = 0;
		time =0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
