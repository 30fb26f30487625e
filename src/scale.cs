/*
 * Gives the attached object a pulsing size animation whose target depends on the current level.
 * Start issues one iTween.ScaleTo with a pingPong loop, so the object swings between its starting
 * scale and the target every 0.5 s with elastic easing. On early levels, Update can switch the
 * target based on GameManager.point.
 */
using UnityEngine;

public class scale : MonoBehaviour
{
    void Start()
    {
        // Levels 1, 3 and 7 share one target. Level 4 and any unlisted level start no tween and
        // keep their scene scale unless Update acts.
        if (GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 7 )
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.203f, "z", 1.94f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 12)
        {
            // Levels 2 and 12 use roughly the level 1 proportions shrunk about 35 times; for
            // example, 0.69 / 0.0195 ≈ 35.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0195f, "y", 0.0057f, "z", 0.0544f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if(GameManager.Instance.i_CurrentLevel == 3)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.203f, "z", 1.94f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 8)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1.0545f, "y", 1.0545f, "z", 1.0545f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.416f, "y", 0.67f, "z", 0.3644f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.405f, "y", 0.652f, "z", 0.354f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.6237f, "y", 0.2191f, "z", 2.094f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.01937f, "y", 0.00565f, "z", 0.054f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        }
    }

    void Update()
    {
        // On levels up to 4, including 0 or below, point 2 switches to the level 1 target and
        // point 3 to the level 2 target. The call repeats every frame while point holds that
        // value, and any other point value leaves the Start tween alone.
        if (GameManager.Instance.i_CurrentLevel <= 4)
        {
            if (GameManager.Instance.point == 2)
            {
                iTween.ScaleTo(gameObject, iTween.Hash("x", 0.69f, "y", 0.203f, "z", 1.94f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
            }
            if (GameManager.Instance.point == 3)
            {
                iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0195f, "y", 0.0057f, "z", 0.0544f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
            }
        }
    }
}
