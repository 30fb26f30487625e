/*
 * Gives the attached object a looping, bouncing change of scale chosen by the current level read
 * from GameManager. Start runs once when the component first becomes active. It picks the branch
 * whose level number matches and hands iTween one ScaleTo tween, which iTween then plays with no
 * further calls from this class. Levels without a branch, such as 1 or 5, start no tween, so the
 * object keeps the scale set in the scene.
 */
using UnityEngine;

public class scale4 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Each test rereads the level, but the branches check distinct numbers, so at most one
		// tween starts.
		if(GameManager.Instance.i_CurrentLevel == 2)
		{
			// For level 2 this tweens from the current scale to (0.69, 0.2, 1.92) over 0.5 seconds
			// and asks for a ping-pong loop.
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 3)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.73f, "y", 0.73f, "z", 0.73f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 4)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.524f, "y", 0.844f, "z", 0.46f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
		
		else if(GameManager.Instance.i_CurrentLevel == 8)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.65f, "y", 0.65f, "z", 0.6f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.3909f, "y", 0.655f, "z", 0.223f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.02f, "y", 0.0057f, "z", 0.0546f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.0220f, "y", 0.0220f, "z", 0.0220f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.508f, "y", 0.69f, "z", 0.531f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
