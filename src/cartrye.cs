/*
 * Once at Start, begins an endless linear iTween rotation of this object toward X -1080 degrees at
 * speed 300.
 */
using UnityEngine;

public class cartrye : MonoBehaviour
{
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 0));
        iTween.RotateTo(gameObject, iTween.Hash("X", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));

    }

    
    void Update()
    {
        
    }
}
