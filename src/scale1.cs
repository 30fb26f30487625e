/*
 * Runs a pulsing iTween scale animation on its object, with targets chosen by level. Start picks
 * one target and loops it with pingPong over 0.5 s with elastic easing, so the object swings
 * between its start scale and that target. Level 1 and any level above 12 get no Start tween. On
 * levels up to 4, Update can replace the target.
 */
using UnityEngine;

public class scale1 : MonoBehaviour
{
    void Start()
    {
        // Level 2's target is the same one scale2 and scale3 use on level 2.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 6)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.73f, "y", 0.21f, "z", 2.04f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.033f, "y", 0.033f, "z", 0.033f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.028f, "y", 0.028f, "z", 0.028f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.019f, "y", 0.0056f, "z", 0.054f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.021f, "y", 0.0061f, "z", 0.0585f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.02f, "y", 0.0056f, "z", 0.053f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0287f, "y", 0.0287f, "z", 0.0287f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.015f, "y", 0.0043f, "z", 0.055f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
    }
    void Update()
    {
        // As in scale, point 3 retargets the marker on levels 1 to 4 only, where the marker model
        // takes this size; this runs every frame while point holds that value.
        if (GameManager.Instance.i_CurrentLevel <= 4 && GameManager.Instance.point == 3)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.2f, "z", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
    }
}
