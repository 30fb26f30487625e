/*
 * Starts a pulsing iTween scale animation on another object. Start picks the level's target, and
 * the object pulses between its start scale and that target in a 0.5 s pingPong loop with elastic
 * easing. Levels 2 to 12, except 5 and 6, each have their own branch, and no branch is shared
 * between levels.
 */
using UnityEngine;

public class scale3 : MonoBehaviour
{
    void Start()
    {
        // Levels 1, 5, 6 and any level above 12 start no tween and keep the object's scene scale.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 3)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.73f, "y", 0.73f, "z", 0.73f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.673f, "y", 0.196f, "z", 1.88f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.448f, "y", 0.672f, "z", 0.448f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.7933f, "y", 0.58f, "z", 0.58f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0178f, "y", 0.0052f, "z", 0.04968f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.253f, "y", 0.235f, "z", 0.3375f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.7427f, "y", 0.7427f, "z", 0.7427f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.022f, "y", 0.0051f, "z", 0.0487f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
    }

    /// <summary>
    /// Empty, so the pulse keeps its first target for the whole level.
    /// </summary>
    void Update()
    {
        
    }
}
