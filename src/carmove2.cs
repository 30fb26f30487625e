/*
 * Every frame asks iTween to move the object named Car_7 to local Z 210, linearly, over 25
 * seconds, looping.
 */
using UnityEngine;

public class carmove2 : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        iTween.MoveTo(GameObject.Find("Car_7"), iTween.Hash("Z", 210f, "time", 25f, "isLocal", true, "loopType", iTween.LoopType.loop, "easeType", iTween.EaseType.linear));

    }
}
