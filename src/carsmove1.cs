/*
 * Every frame asks iTween to move the object named Car_6 to local Z 460.5, linearly, over 15
 * seconds, looping.
 */
using UnityEngine;

public class carsmove1 : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        iTween.MoveTo(GameObject.Find("Car_6"), iTween.Hash("Z", 460.5f, "time",15f, "isLocal", true, "loopType", iTween.LoopType.loop, "easeType", iTween.EaseType.linear));
    }
}
