/*
 * Runs a timed parking check at one checkpoint: while the player's car stays within 1.25 units of
 * this object and within 7 degrees of its heading, a clipped bar fills, and once it is full the
 * car is frozen and a scripted scene begins. hide disables this script, strips the driving UI and
 * calls animation, which plays the scene chosen by GameManager.Instance.i_CurrentLevel and count.
 * For most stages animation schedules controlhide by name; on a level's last stage it schedules
 * wait instead. controlhide restores the UI and calls unhide, which advances count, shows
 * points[1], releases the car and destroys this object. The remaining public methods end the level
 * through the GamePlay object's GameController, some adding to f_Seconds first.
 */
using UnityEngine;

/// <summary>
/// The objects and arrays are filled in the Inspector. controls needs at least nine entries,
/// because hide and controlhide index up to controls[8]. anim needs as many entries as the current
/// stage touches, which is up to four in level 8.
/// </summary>
public class checkDistance : MonoBehaviour {
	/// <summary>
	/// filling must carry a tk2dClippedSprite, and Update reads its ClipRect width as the bar's
	/// progress, where 1.0 is full. fuelfilling also carries one and is set to full width in the
	/// stage-1 scenes of levels 3 and 6.
	/// </summary>
	public GameObject bar, filling, player, map, cambtn, refers, fuelfilling;
	/// <summary>
	/// anim holds the current stage's scene objects, each with an Animation and, for the moving
	/// ones, an SWS.splineMove. points[0] is destroyed in hide and points[1] is shown in unhide.
	/// </summary>
	public GameObject[] camers, anim, players, points, controls;
	public Material[] parkingmt, arrowmt;
	public GameObject[] extrapoints;
	/// <summary>
	/// increse is the progress accumulator. While the car is aligned the bar shows half of it, so
	/// the bar is full when increse reaches 2.
	/// </summary>
	private float increse,increse2,xDist, zDist;
	bool check,check1,check2,check3;
	/// <summary>
	/// Start overwrites this value, so the Inspector setting has no effect on the rate from the
	/// first frame on.
	/// </summary>
	public float speed = 1.25f;
	private float y_euler;
	private float X_euler;
	// Use this for initialization
	void Start () {
		check = false;
		check1 = false;
		check2 = false;
		check3 = false;
		// The fill timing traced in Update assumes this rate of 0.4 per second.
		speed = 0.4f;
	}
	
	// Update is called once per frame
	void Update () {
		// This is a straight 3D distance between the two transforms, so a difference in height
		// counts toward it as well.
		zDist = Vector3.Distance(player.transform.position, transform.position);
		// The heading difference wrapped to -180..180, so headings on either side of the wrap, such
		// as 358 and 2, give -4 and fall inside the ±7 window.
		y_euler = Mathf.DeltaAngle(transform.eulerAngles.y, player.transform.eulerAngles.y);
		// Beyond 3 units the bar hides and progress resets. Between 1.25 and 3 units neither block
		// runs, so the bar and its progress stay as they were on the last frame.
		if (zDist >= 3f) {
			bar.SetActive(false);
			increse = 0;
		}
		// Progress only builds once i_CurrentLevel is 1 or more and the car is within 1.25 units.
		if (GameManager.Instance.i_CurrentLevel >= 1 && zDist >= -1.25 && zDist <= 1.25f) {
			bar.SetActive (true);
			// The increment sits inside the Rect argument, so the width shown is the new value.
			// Below 0.5 progress gets this extra increment every frame, so it fills twice as fast
			// at first. With speed 0.4 and the car aligned, increse rises 0.8 per second up to
			// 0.5, which takes 0.625 s. It then rises 0.4 per second up to 2.0, which takes 3.75 s
			// more, so the bar fills in about 4.4 s.
			if (increse < 0.5f) {
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, increse+=Time.deltaTime * speed, 1.0f);
			}
			if (y_euler >= -7 && y_euler <= 7) {
				bar.SetActive (true);

				// This overwrites the width set just above with half the accumulated value. The
				// bar's width therefore reads increse / 2 on every aligned frame.
				filling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, (increse+=Time.deltaTime * speed) / 2, 1.0f);
			} else {
				// Once the heading is more than 7 degrees off, the check below sees the bar
				// inactive and resets progress. The driver therefore has to hold both position and
				// alignment without a break.
				bar.SetActive (false);
			}
			if (bar.activeSelf) {
				if (filling.GetComponent<tk2dClippedSprite> ().ClipRect.width >= 1.0f) {
					// Freezes the car for the scripted scene. unhide sets isKinematic back to
					// false. hide turns this script off, so the scene starts once.
					player.GetComponent<Rigidbody> ().isKinematic = true;
					hide ();
				}
			} else {
				bar.SetActive (false);
				// Both accumulators drop to zero, so a later attempt starts from an empty bar.
				increse = 0;
				increse2 = 0;
			}
		}

	}
	/// <summary>
	/// Disabling the script first stops Update from calling hide again on the next frame. Every
	/// listed level and stage does the same thing and destroys points[0]. A level and count pair
	/// not listed, such as level 2 with count 3, leaves points[0] in place.
	/// </summary>
	public void hide(){
		this.enabled = false;
		if (GameManager.Instance.i_CurrentLevel == 1) 
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){Destroy(points[0]);}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 2)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){Destroy (points[0]);}
		}
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 4){Destroy (points[0]);}
		}
		else if(GameManager.Instance.i_CurrentLevel == 5)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 4){Destroy (points[0]);}
		}
		else if(GameManager.Instance.i_CurrentLevel == 6)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){Destroy (points[0]);}
		}
		else if(GameManager.Instance.i_CurrentLevel == 7)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 4){Destroy (points [0]);}
		}
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			if (GameManager.Instance.count == 1) {
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 2){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 3){
				Destroy (points[0]);
			}
			else if(GameManager.Instance.count == 4){
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 5){
				Destroy (points [0]);
			}
			else if(GameManager.Instance.count == 6){
				Destroy (points [0]);
			}
		}
		// The map and driving controls are hidden for the scene. controls 0, 1 and either 2 and 3
		// or 7 are shrunk to zero scale rather than deactivated. controlhide restores exactly
		// these entries, so the two lists must stay in step.
		bar.SetActive (false);
		map.SetActive (false);
		controls[0].transform.localScale = Vector3.zero;
		controls[1].transform.localScale = Vector3.zero;
		controls[4].SetActive (false);
		controls[5].SetActive (false);
		// GameManager.Instance.i picks the control set. When it is 1, controls[2] and controls[3]
		// are hidden; otherwise controls[7] is.
		if(GameManager.Instance.i == 1){
			controls[2].transform.localScale = Vector3.zero;
			controls[3].transform.localScale = Vector3.zero;
		}
		else{controls [7].transform.localScale = Vector3.zero;}
		controls[6].SetActive (false);
		controls[8].SetActive (false);
		// GameObject.Find looks these objects up by name on each call and only finds active ones.
		// They must be active in the scene, or GetComponent is called on null.
		GameObject.Find("TimerText").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
		// The timer flag stays off while the scene plays. controlhide turns it back on, but the
		// last-stage path through wait leaves it off.
		GameManager.Instance.b_IsTimeEnable = false;
		// animation only starts the scene and schedules the next step with Invoke, so hide returns
		// at once.
		animation ();
	}
	/// <summary>
	/// This runs through Invoke from animation once the scene's delay has passed, and it hides the
	/// stage's scene objects. Stage 1 of levels 3 and 6 is the exception: there anim[1] is turned
	/// back on, after animation had turned it off for the refuel scene.
	/// </summary>
	public void controlhide(){
		if (GameManager.Instance.i_CurrentLevel == 1) 
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
				anim[1].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 2)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
				anim[1].SetActive(true);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
				anim[1].SetActive(false);
				anim[2].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(false);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 5)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
				anim[1].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
				anim[1].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(false);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 6)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
				anim[1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
				anim[1].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
				anim[1].SetActive (false);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 7)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
				anim[1].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(false);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			if (GameManager.Instance.count == 1) {
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(false);
			}
			else if(GameManager.Instance.count == 5){
				anim[0].SetActive(false);
				anim[1].SetActive(false);
				anim[2].SetActive(false);
				anim[3].SetActive(false);
			}
			else if(GameManager.Instance.count == 6){
				anim[0].SetActive(false);
				anim[1].SetActive(false);
				anim[2].SetActive(false);
				anim[3].SetActive(false);
			}
		}
		// This undoes hide entry for entry. It also sets AudioListener.pause to false, which
		// resumes any audio paused globally.
		map.SetActive (true);
		controls[0].transform.localScale = Vector3.one;
		controls[1].transform.localScale = Vector3.one;
		controls[4].SetActive (true);
		controls[5].SetActive (true);
		if(GameManager.Instance.i == 1){
			controls[2].transform.localScale = Vector3.one;
			controls[3].transform.localScale = Vector3.one;
		}
		else{controls [7].transform.localScale = Vector3.one;}
		controls[6].SetActive (true);
		controls[8].SetActive (true);
		AudioListener.pause=false;
		GameObject.Find("TimerText").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find("TimerBg").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("PauseBtn").GetComponent<tk2dButton> ().enabled = true;
		// After the timer resumes, unhide advances the stage and destroys this checkpoint, so
		// nothing should be added after that call.
		GameManager.Instance.b_IsTimeEnable = true;
		unhide ();
	}
	/// <summary>
	/// The scene is picked by level and stage. Each moving object gets its Animation played and its
	/// SWS.splineMove enabled. Non-final stages schedule controlhide after 5, 6 or 8 seconds. The
	/// last stage of each level (count 3, 2, 3, 4, 4, 3, 4 and 6 for levels 1 to 8) sets gamewin
	/// and schedules wait after 6 seconds. Invoke takes a method name as a string, so renaming
	/// controlhide or wait breaks these calls without a compile error.
	/// </summary>
	public void animation(){
		if (GameManager.Instance.i_CurrentLevel == 1) 
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim [1].GetComponent<Animation> ().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				// The pending Invoke still fires even though hide has disabled this script. Only
				// destroying the object or cancelling the invoke stops it.
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(true);
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if (GameManager.Instance.count == 3){
				anim[0].SetActive(true);
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				// On a last stage wait runs instead of controlhide. The controls are not restored,
				// count is not advanced and this object is not destroyed here.
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 2)
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.gamewin = true;
				anim[0].SetActive(true);
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("wait", 6f);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			if (GameManager.Instance.count == 1) {
				anim[1].SetActive(false);
				anim [0].SetActive (true);
				anim [0].GetComponent<Animation>().Play ();
				// This is the refuel scene. Fuel is set to 1 and the fuel gauge is drawn at full
				// width. No spline movement is enabled here, and controlhide follows after 5
				// seconds.
				GameManager.Instance.fuelamount = 1;
				fuelfilling.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, GameManager.Instance.fuelamount, 1.0f);
				Invoke ("controlhide", 5f);
			}
			else if(GameManager.Instance.count == 2){
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 3){
				GameManager.Instance.gamewin = true;
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("wait", 6f);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim [1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				anim [2].GetComponent<Animation>().Play ();
				anim [2].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 5)
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim [1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].SetActive(true);
				anim[1].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim [1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 6)
		{
			if (GameManager.Instance.count == 1) {
				anim [1].SetActive (false);
				anim [0].SetActive (true);
				anim [0].GetComponent<Animation>().Play ();
				GameManager.Instance.fuelamount = 1;
				fuelfilling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect (0.0f, 0.0f, GameManager.Instance.fuelamount, 1.0f);
				Invoke ("controlhide", 5f);
			}
			else if(GameManager.Instance.count == 2){
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim[1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 3){
				anim[0].SetActive(true);
				anim[1].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim [1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 7)
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim[1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 3){
				anim [0].SetActive(true);
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 4){
				anim[0].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			if (GameManager.Instance.count == 1) {
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 2){
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 6f);
			}
			else if(GameManager.Instance.count == 3){
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide",8f);
			}
			else if(GameManager.Instance.count == 4){
				anim [0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide",8f);
			}
			else if(GameManager.Instance.count == 5){
				// Stage 5 of level 8 plays all four scene objects at once, so anim must hold four
				// entries here.
				anim[0].SetActive(true);
				anim[1].SetActive(true);
				anim[2].SetActive(true);
				anim[3].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim[1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				anim[2].GetComponent<Animation>().Play ();
				anim [2].GetComponent<SWS.splineMove> ().enabled = true;
				anim [3].GetComponent<Animation>().Play ();
				anim [3].GetComponent<SWS.splineMove> ().enabled = true;
				Invoke ("controlhide", 8f);
			}
			else if(GameManager.Instance.count == 6){
				anim[0].SetActive(true);
				anim[1].SetActive(true);
				anim[2].SetActive(true);
				anim[3].SetActive(true);
				anim[0].GetComponent<Animation>().Play ();
				anim [0].GetComponent<SWS.splineMove> ().enabled = true;
				anim[1].GetComponent<Animation>().Play ();
				anim [1].GetComponent<SWS.splineMove> ().enabled = true;
				anim[2].GetComponent<Animation>().Play ();
				anim [2].GetComponent<SWS.splineMove> ().enabled = true;
				anim [3].GetComponent<Animation>().Play ();
				anim [3].GetComponent<SWS.splineMove> ().enabled = true;
				GameManager.Instance.gamewin = true;
				Invoke ("wait", 6f);
			}
		}
	}
	/// <summary>
	/// Moves count on by one stage for the current level and shows points[1]. For example, level 4
	/// at count 3 becomes 4. Count values not listed, including each level's last stage, are left
	/// unchanged.
	/// </summary>
	public void unhide (){
		if (GameManager.Instance.i_CurrentLevel == 1) 
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points[1].SetActive(true);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 2)
		{
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 3){
				GameManager.Instance.count = 4;
				points [1].SetActive (true);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 5)
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 3){
				GameManager.Instance.count = 4;
				points [1].SetActive (true);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 6)
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 7)
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 3){
				GameManager.Instance.count = 4;
				points [1].SetActive (true);
			}
		}
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			Debug.Log (GameManager.Instance.count);
			if (GameManager.Instance.count == 1) {
				GameManager.Instance.count = 2;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 2){
				GameManager.Instance.count = 3;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 3){
				GameManager.Instance.count = 4;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 4){
				GameManager.Instance.count = 5;
				points [1].SetActive (true);
			}
			else if(GameManager.Instance.count == 5){
				GameManager.Instance.count = 6;
				points [1].SetActive (true);
			}
		}
		player.GetComponent<Rigidbody> ().isKinematic = false;
		// Destroying the checkpoint also drops any of its invokes that are still pending. The next
		// checkpoint, shown through points[1], takes over from here.
		Destroy (gameObject);
	}
	/// <summary>
	/// This ends the level after the final scene. If gameover, time or pause is set, check1 decides
	/// the screen. A value of 1 shows the time-over screen; any other value is set to 2 and the
	/// level-complete dialog is shown. With none of the three set, the dialog is shown directly.
	/// </summary>
	public void wait(){
		if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true) {
			if (GameManager.Instance.check1 == 1) {
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowTimeOver ();
			} else {
				GameManager.Instance.check1 = 2;
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
			}
		} else {
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
				}
	}
	void showChart(){
		TsAdsManager.ShowChartboost();
	}
	/// <summary>
	/// Unlike wait, this shows nothing while gameover, time or pause is set. Otherwise it sets
	/// gamewin and shows the level-complete dialog; wait2 has the same body.
	/// </summary>
	public void wait1(){
		if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true) {
		} else {
			GameManager.Instance.gamewin = true;
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
		}
	}
	public void wait2(){
		if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true) {
		} else {
			GameManager.Instance.gamewin = true;
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
		}
	}
	/// <summary>
	/// Activates anim[0] and adds 3 to f_Seconds, then ends the level through wait after 2.5
	/// seconds.
	/// </summary>
	public void free(){
		anim[0].SetActive(true);
		GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 3.0f;
		Invoke ("wait", 2.5f);
	}
	/// <summary>
	/// free1 and free2 play anim[0]'s Animation instead of activating it. They add 5 and 4 to
	/// f_Seconds, with wait delays of 3 and 2.5 seconds.
	/// </summary>
	public void free1(){
		anim[0].GetComponent<Animation>().Play ();
		GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 5.0f;
		Invoke ("wait", 3f);
	}
	public void free2(){
		anim[0].GetComponent<Animation>().Play ();
		GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 4.0f;
		Invoke ("wait", 2.5f);
	}
	/// <summary>
	/// This follows the same choice as wait. It also sets time to true on the time-over path and
	/// gamewin to true on both level-complete paths.
	/// </summary>
	public void complete(){
		if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true) {
			if (GameManager.Instance.check1 == 1) {
				GameManager.Instance.time = true;
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowTimeOver ();
			} else {
				GameManager.Instance.check1 = 2;
				GameManager.Instance.gamewin = true;
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
			}
		} else {
			GameManager.Instance.gamewin = true;
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
		}
	}
	/// <summary>
	/// count is forced to 2 whatever its previous value, so a checkpoint reached afterwards picks
	/// its stage-2 branch in hide and animation.
	/// </summary>
	public void fuelstop(){
		GameManager.Instance.count = 2;
		extrapoints [0].SetActive (true);
		extrapoints [1].SetActive (true);
	}
}
