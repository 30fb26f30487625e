using UnityEngine;

public class cameffect : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        if (GameManager.Instance.shootcheck == true)
        {

            // Sine keeps each angle within plus or minus one degree. The X and Z axes shake at 30
            // and 20 radians per second.
            transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time * 30), 0, Mathf.Sin(Time.time * 20));
            // Queued once per shake: 0.25 s after the shake starts it clears the flag.
            if (!IsInvoking("wait")) Invoke("wait", 0.25f);

        }
        else
        {
            // Sin of zero is zero, so this resets the rotation.
            transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time * 0), 0, Mathf.Sin(Time.time * 0));
        }

    }
    public void wait()
    {
        GameManager.Instance.shootcheck = false;
    }
}
