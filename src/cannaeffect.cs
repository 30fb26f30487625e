using UnityEngine;

public class cannaeffect : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        if (GameManager.Instance.shootcheck == true)
        {
            Debug.Log("odfodkf");
            // This is a slower sway than the camera's: 6 and 2 radians per second.
            transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time * 6), 0, Mathf.Sin(Time.time * 2));
            // This shares the shootcheck flag with the camera. Whichever call comes due first
            // clears the flag, which ends both shakes; one call is queued per shake, and it is
            // dropped once the flag is clear so it cannot end the next shake early.
            if (!IsInvoking("wait")) Invoke("wait", 0.5f);

        }
        else
        {
            CancelInvoke("wait");
            transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time * 0), 0, Mathf.Sin(Time.time * 0));
        }
    }
    public void wait()
    {
        GameManager.Instance.shootcheck = false;
    }
}
