/*
 * Drives an excavator's fingers, turret, arm and hand with local iTween rotations, started by the
 * public up, down and turn methods and halted by the matching pause methods, while keeping the map
 * object hidden.
 */
using UnityEngine;
using UnityEngine.UI;


public class excavatorMove : MonoBehaviour {
	
	public GameObject fingers, turn, hand, arm, colliderFinger, map;
	void Start(){
		map.SetActive (false);

	}
	void Update(){
		// Switched off again every frame as well as in Start, so the map does not stay visible if
		// something else enables it.
		map.SetActive (false);
		disableControls ();
	}
	public void fingersUp()
	{
		
		// Both finger moves switch the finger collider on, and pauseFingers switches it off.
		colliderFinger.SetActive (true);
		iTween.RotateTo(fingers, iTween.Hash("x", -90f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));

}public void fingersDown()
	{
		
		colliderFinger.SetActive (true);
		iTween.RotateTo(fingers, iTween.Hash("x", 0f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	public void rightTurn()
	{
		// Uses a speed instead of a time, with a far target, so the turret keeps turning at a
		// steady rate until pauseTurn stops the tween.
		iTween.RotateTo(turn, iTween.Hash("z", 17999f, "y",0f,"speed",30f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
	
	}
	public void leftTurn()
	{
		iTween.RotateTo(turn, iTween.Hash("z", -17999f, "y",0f,"speed",30f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	public void armDown()
	{
		iTween.RotateTo(arm, iTween.Hash("x", 25.75f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
		public void armUp()
	{
		iTween.RotateTo(arm, iTween.Hash("x", -19.2f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	public void handUp()
	{
		iTween.RotateTo(hand, iTween.Hash("x", -89.64063f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	public void handDown()
	{
		iTween.RotateTo(hand, iTween.Hash("x", 4f, "y",0f,"time",2.0f,"delay",.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}

	public void pauseFingers()
	{
		iTween.Stop(fingers);
		colliderFinger.SetActive (false);
	}public void pauseTurn()
		{
			iTween.Stop(turn);
		
		}
		public void pauseArm()
		{
			iTween.Stop(arm);
		
		}public void pauseHand()
		{
			iTween.Stop(hand);
		
		}
		public void disableControls()
		{
		}



}
