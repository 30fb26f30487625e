/*
 * Starts a bouncing, ping-pong scale tween on the attached object once, in Start, with a target
 * scale chosen by GameManager's current level. Each branch passes iTween the same time, easing and
 * loop settings, so only the x, y and z targets differ. For levels 2, 3, 4 and 8 the targets match
 * scale4's. Any level not listed starts no tween and leaves the scene's scale in place.
 */
using UnityEngine;

public class scale5 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(GameManager.Instance.i_CurrentLevel == 2)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.73f, "y", 0.73f, "z", 0.73f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.524f, "y", 0.844f, "z", 0.460f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.65f, "y", 0.65f, "z", 0.6f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
			// Level 9 uses the uniform target 0.785 on every axis, so the object keeps its
			// proportions while it bounces.
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.785f, "y", 0.785f, "z", 0.785f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.65400f, "y", 0.57850f, "z", 0.60400f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            // Level 11 uses very small targets, for example an x of 0.019, so the object shrinks
            // sharply at each swing.
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.019000f, "y", 0.0056000f, "z", 0.053600f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.47f, "y", 0.752f, "z", 0.41f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
