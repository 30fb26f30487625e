using UnityEngine;

/// <summary>
/// Spins this object about X without end.
/// </summary>
public class MOVETRYE : MonoBehaviour {
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.Rotate( new Vector3(0,0,0));
           // A linear looping rotation to -1080 degrees, three full turns, restarts each cycle,
           // giving a steady spin at speed 35.
           iTween.RotateTo(gameObject,iTween.Hash("X",-1080f,"loopType", iTween.LoopType.loop, "speed",35f,"easeType", iTween.EaseType.linear));
    }
    // Update is called once per frame
    void Update()
    {
     
    }
}
