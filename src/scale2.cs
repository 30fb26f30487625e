/*
 * Starts a pulsing iTween scale animation on its object with a target chosen by level. It issues
 * one ScaleTo at Start, looping pingPong every 0.5 s with elastic easing. Nothing changes the
 * target later, because Update is empty.
 */
using UnityEngine;

public class scale2 : MonoBehaviour
{
    void Start()
    {
        // Levels 1 and 5, and any level above 12, match no branch and start no tween, leaving the
        // object at its scene scale.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12)
        {
            // Levels 3 and 12 share a uniform target. Levels 4 and 9 share one flattened target,
            // and levels 6 and 8 share another.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.73f, "y", 0.73f, "z", 0.73f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 9)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0195f, "y", 0.0048f, "z", 0.046f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 6 || GameManager.Instance.i_CurrentLevel == 8)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.019f, "y", 0.0055f, "z", 0.0525f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.656f, "y", 0.722f, "z", 0.581f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.01872f, "y", 0.0055f, "z", 0.0522f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.01886f, "y", 0.0055f, "z",0.0526f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
    }

    void Update()
    {
      
    }
}
