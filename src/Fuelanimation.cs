/*
 * Runs a timed refuelling stop: staying in a trigger tagged fuel fills a bar, and a full bar
 * charges in-game dollars and refills the fuel gauge. Update advances the fill while fuelpark is
 * set, then freezes the car and calls FuelBuy, with first keeping it to one purchase. Paying calls
 * off, which hides the controls and plays the refuel animation until onn restores them 4.5 seconds
 * later. Without money, outofmoney clears a warning after 2 seconds. obj brings the station back
 * later. The steps are chained with Invoke by method name, so renaming them breaks the chain
 * silently.
 */
using UnityEngine;

public class Fuelanimation : MonoBehaviour {
    public GameObject fuelani;
    public GameObject fuelbar;
    public GameObject fillingbar;
    public GameObject bar;
    /// <summary>
    /// Indexed 0 through 11 below, so this needs at least twelve entries; index 9 is the
    /// out-of-money panel.
    /// </summary>
    public GameObject[] controls;
    public GameObject[] cars;
    public Material[] carmaterial;

    public GameObject fuleobj;
    bool fuelpark;
    bool first;
    /// <summary>
    /// Fill rate per second of clip width: at 0.2, a full bar takes about 5 seconds in the trigger.
    /// </summary>
    float speed = 0.2f;
    // Use this for initialization
    void Start()
    {
        fuelpark = false;
        first = false;
        // carsno values 0, 2 and 3 select cars[0], [1] and [2]; any other value activates none
        // here.
        if (GameManager.Instance.carsno == 0)
        {
            cars[0].SetActive(true);
        }
        else if (GameManager.Instance.carsno == 2)
        {
            cars[1].SetActive(true);
        }
        else if (GameManager.Instance.carsno == 3)
        {
            cars[2].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (fuelpark == true)
        {
            bar.SetActive(true);
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

            // Progress is stored in the shared GameManager.fueling, which grows by speed times
            // deltaTime, about 0.0033 per frame at 60 fps.
            fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameManager.Instance.fueling += speed * Time.deltaTime, 1);
        }
        
        if (bar.activeSelf == true && fuelpark == true) 
        {

            // first stops the purchase from repeating on later frames. Making the Rigidbody
            // kinematic freezes the car while refuelling.
            if (fillingbar.GetComponent<tk2dClippedSprite>().ClipRect.width >= 1f && first == false)
            {
                Debug.Log("jj2");
                fuleobj.SetActive(false);
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                fuelpark = false;
                first = true;
                GameManager.Instance.fueling = 0f;
                fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0f, 0f,0f, 1);
                bar.SetActive(false);
               
                FuelBuy();
               
            }
            
            
        }
       
            
        
    }
        
    /// <summary>
    /// This is reported every physics step inside the trigger. The station object is remembered so
    /// it can be hidden and restored later.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        if (col.tag == "fuel")
        {
            fuleobj = col.gameObject;
            fuelpark = true;
        }
    }

    public void OnTriggerExit(Collider col)
    {
        // Leaving early discards progress: the shared fueling value and the bar are reset and the
        // pause button returns.
        if (col.tag == "fuel")
        {
        GameManager.Instance.fueling = 0f;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
            fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0f,0f,0f, 1);
            bar.SetActive(false);
            fuelpark = false;
        }
    }
    //shop
    public void FuelBuy()
    {
        // The price depends on carsno: 0 costs 50, 2 costs 100, 3 costs 70, taken from the
        // PlayerPrefs key Dollars. A balance equal to the price is enough. Example: 120 with
        // carsno 2 leaves 20.
        if (GameManager.Instance.carsno == 0)
        {
            if (PlayerPrefs.GetInt("Dollars") >= 50)
            {
                PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 50);
                off();
            }
            else
            {
                // Short of money, the HUD is hidden, controls[9] is shown by scale, and the car
                // stays frozen until outofmoney runs 2 seconds later.
                fuleobj.SetActive(false);
                GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                controls[9].transform.localScale = Vector3.one;
                Invoke("outofmoney", 2f);
            }
        }
        else if (GameManager.Instance.carsno == 2)
        {
            if (PlayerPrefs.GetInt("Dollars") >= 100)
            {
                PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 100);
                off();
                fuleobj.SetActive(false);
            }
            else
            {
                fuleobj.SetActive(false);
                GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                controls[9].transform.localScale = Vector3.one;
                Invoke("outofmoney", 2f);
            }
        }
        else if (GameManager.Instance.carsno == 3)
        {
            if (PlayerPrefs.GetInt("Dollars") >= 70)
            {
                PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 70);
                off();
                fuleobj.SetActive(false);
            }
            else
            {
                fuleobj.SetActive(false);
                GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                controls[9].transform.localScale = Vector3.one;
                Invoke("outofmoney", 2f);
            }
        }
    }
    public void off()
    {
        // Controls are hidden either by zero scale or by deactivation, and onn undoes each one the
        // same way.
        controls[0].transform.localScale = Vector3.zero;
        controls[1].transform.localScale = Vector3.zero;
        controls[4].SetActive(false);
        controls[5].transform.localScale = Vector3.zero;
        // GameManager.i picks the layout: 1 uses controls[2] and [3], and any other value uses
        // controls[7].
        if (GameManager.Instance.i == 1)
        {
            controls[2].transform.localScale = Vector3.zero;
            controls[3].transform.localScale = Vector3.zero;
        }
        else
        {
            controls[7].transform.localScale = Vector3.zero;
        }
        controls[6].SetActive(false);

        controls[8].SetActive(false);
        controls[10].SetActive(false);

        controls[11].transform.localScale = Vector3.zero;

        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        // The level timer is disabled during refuelling. A fuelbar clip width of 1 and fuelamount
        // of 1 mark a full tank.
        GameManager.Instance.b_IsTimeEnable = false;
        fuelani.SetActive(true);
        fuelani.GetComponent<Animation>().Play();
        fuelbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0f, 0f, 1f, 1f);
        GameManager.Instance.fuelamount = 1f;
        Invoke("onn", 4.5f);
    }
    public void onn()
    {
        controls[0].transform.localScale = Vector3.one;
        controls[1].transform.localScale = Vector3.one;
        // controls[4] comes back only on levels 9 through 12, although off always hides it.
        if (GameManager.Instance.i_CurrentLevel >= 9 && GameManager.Instance.i_CurrentLevel <= 12)
        {
            controls[4].SetActive(true);
        }
        controls[5].transform.localScale = Vector3.one;
        if (GameManager.Instance.i == 1)
        {
            controls[2].transform.localScale = Vector3.one;
            controls[3].transform.localScale = Vector3.one;
        }
        else
        {
            controls[7].transform.localScale = Vector3.one;
        }
        controls[6].SetActive(true);

        controls[8].SetActive(true);
        controls[10].SetActive(true);

        controls[11].transform.localScale = Vector3.one;

        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameManager.Instance.b_IsTimeEnable = true;
        fuelani.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;

        // The station reappears 30 seconds after driving resumes.
        Invoke("obj", 30f);
    }
    public void obj()
    {
        // Clearing first and reactivating the station allows another purchase.
        first = false;
        fuleobj.SetActive(true);
    }
    public void outofmoney()
    {
        controls[9].transform.localScale = Vector3.zero;
        // The car is released without fuel, and the station returns after 10 seconds.
        gameObject.GetComponent<Rigidbody>().isKinematic = false;

        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        Invoke("obj", 10f);
    }
}
