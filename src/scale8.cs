/*
 * Starts an iTween scale bounce on the attached object in Start, picked by GameManager's current
 * level. Levels 9 to 11 match scale7 and scale9. Level 12 has its own target, and other levels
 * start nothing.
 */
using UnityEngine;

public class scale8 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(GameManager.Instance.i_CurrentLevel == 9)
        {
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.785f, "y", 0.785f, "z", 0.785f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.480f, "y", 0.48f, "z", 0.48f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.35970f, "y", 0.35967f, "z", 0.16100f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
			// Level 12 gets a uniform target of 0.5151, unlike the uneven level 12 targets in
			// scale7 and scale9.
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.51510f, "y", 0.5151f, "z", 0.5151f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
