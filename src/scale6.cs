/*
 * Starts a looping bounce in scale for the attached object on levels 9 to 12 only, chosen once in
 * Start from GameManager's current level. On any other level it does nothing and keeps the scene
 * scale.
 */
using UnityEngine;

public class scale6 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(GameManager.Instance.i_CurrentLevel == 9)
        {
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.785f, "y", 0.785f, "z", 0.785f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 10 || GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.480f, "y", 0.48f, "z", 0.48f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }

        else if (GameManager.Instance.i_CurrentLevel == 11 )
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.8780f, "y", 0.8780f, "z", 0.8780f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
        }
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
