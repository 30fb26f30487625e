/*
 * Pushes its own Rigidbody when it touches objects tagged "force", and briefly slows time when it
 * enters a "slow" trigger. A collision pushes along the local right axis. Entering a trigger
 * pushes forward only when the yaw lies within about ten degrees of one of the four axis headings.
 * wait restores normal time.
 */
using UnityEngine;

public class force : MonoBehaviour
{
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        speed = 100;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "force")
        {
            // The push is applied once, on the first contact only.
            gameObject.GetComponent<Rigidbody>().AddForce(transform.right*40000);
        }
       

    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.tag == "force")
        {
           
            Debug.Log("dvnjvn");
            Debug.Log(gameObject.transform.eulerAngles.y);
            // eulerAngles.y is reported in the range 0 to 360, so headings just below 360 fall in
            // this band and headings just above 0 fall in the next one; for example, 355 matches
            // here and 5 matches below.
            if (gameObject.transform.eulerAngles.y >= 350 && gameObject.transform.eulerAngles.y <= 360)
            {
                Debug.Log("okkd");
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }
            else if(gameObject.transform.eulerAngles.y >= 0 && gameObject.transform.eulerAngles.y <= 10)
            {
                Debug.Log("okkd1");
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }
            else if (gameObject.transform.eulerAngles.y >= 260 && gameObject.transform.eulerAngles.y <= 280)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }
            else if (gameObject.transform.eulerAngles.y >= 80 && gameObject.transform.eulerAngles.y <= 100)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }
            else if (gameObject.transform.eulerAngles.y >= 170 && gameObject.transform.eulerAngles.y <= 190)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }
            else if (gameObject.transform.eulerAngles.y == -80 && gameObject.transform.eulerAngles.y <= -100)
            {
                Debug.Log("okkd1");
                gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 800000);
            }


        }
        if(col.tag =="slow")
        {
            // This slows all time in the scene, not just this object.
            Time.timeScale = 0.1f;
            // Invoke counts scaled time, so at a scale of 0.1 the 0.35 second delay lasts about
            // 3.5 real seconds.
            Invoke("wait", 0.35f);
        }
      
    }
    public void wait()
    {
        Time.timeScale = 1;
        // On level 1 only, this clears pitch and roll and keeps the local yaw.
        if (GameManager.Instance.i_CurrentLevel == 1)
            gameObject.transform.localRotation = Quaternion.Euler(0, transform.localEulerAngles.y, 0);
    }
}
