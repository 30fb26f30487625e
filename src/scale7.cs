/*
 * Chooses a looping bounce in scale for the attached object from GameManager's current level, once
 * in Start, and lets iTween play it. Only levels 9 to 12 start a tween. For levels 9 to 11 the
 * targets match scale8 and scale9, and only level 12 differs.
 */
using UnityEngine;

public class scale7 : MonoBehaviour {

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
            // The y target, 0.35967, is just below the x target, so the shape is only close to
            // square in x and y.
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.35970f, "y", 0.35967f, "z", 0.16100f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.02900f, "y", 0.0086f, "z", 0.0820f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
