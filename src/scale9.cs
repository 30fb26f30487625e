/*
 * Picks a ping-pong scale tween for the attached object from GameManager's current level, once in
 * Start. Only levels 9 to 12 start one, and levels 9 to 11 match scale7 and scale8.
 */
using UnityEngine;

public class scale9 : MonoBehaviour {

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
            // Level 12's target, (0.6425, 0.1875, 1.79), is close to the level 2 target used by
            // scale4 and scale5.
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.6425f, "y", 0.1875f, "z", 1.79f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
