/*
 * Decides what happens when something strikes the object carrying this script, based on the
 * striking object's tag and on GameManager.Instance.i_CurrentLevel. Projectile, Projectile1, water
 * and road hits always destroy this object. On levels 2, 7 and 10 a hit can also knock out a
 * target: it pushes the striking body upward at the first contact point, spawns Explosion there,
 * and disables the collider and car components on the object reached through col.other. Along the
 * way it updates shared GameManager state (gamewin, f_Seconds, enemy) and tells the GamePlay
 * object which controls to show.
 */
using UnityEngine;


public class LevelComplete : MonoBehaviour {
    /// <summary>
    /// Prefab cloned at the first contact point on every knockout path, so it must be assigned in
    /// the Inspector.
    /// </summary>
    public GameObject Explosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// The four tag checks are separate ifs, but col.gameObject has a single tag, so at most one
     /// block runs per collision. Any other tag leaves this object untouched.
     /// </summary>
     public void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Projectile")
        {
        
            Debug.Log(col.other.gameObject.name);
            // Destroy is deferred to the end of the frame, so the level-specific code below still
            // runs during this call.
            Destroy(gameObject);
             // In level 2 a single hit settles the level: it sets gamewin and adds 5 seconds to
             // the countdown.
             if(GameManager.Instance.i_CurrentLevel==2)
             {   
                 Debug.Log("ok");
                 // Level 2 knockout pushes the striking Rigidbody upward with 200000, twice the
                 // 100000 used by most level 7 and 10 knockouts. It then disables collision and
                 // the car AI and drive components.
                 Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
                  rb.AddForceAtPosition(new Vector3(0, 200000f, 0), col.contacts[0].point); 
                 col.other.gameObject.GetComponent<BoxCollider>().enabled=false;
                 Instantiate(Explosion, col.contacts[0].point, Quaternion.identity);  
                 col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarAIControl>().enabled = false;
                 col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
                 GameManager.Instance.gamewin = true; 
                 GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds+5f; 
                 // GameManager.Instance.i picks the control set: 1 calls shipcontrols and any
                 // other value calls toopcontrol, while fire() is called either way.
                 if(GameManager.Instance.i==1)
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols();
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 else
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().toopcontrol(); 
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 
            }
            else if(GameManager.Instance.i_CurrentLevel==7)
            {   

                // On level 7 with i equal to 1, a Projectile hit only swaps controls and adds no
                // time, unlike a Projectile1 hit below.
                if(GameManager.Instance.i==1)
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols(); 
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 else
                 { 
                 // Each hit damages passangership1, but the knockout runs only once its bar's
                 // fillAmount is 0 or below, so enemy changes only on that hit.
                 GameObject.Find("passangership1").GetComponent<shiphealth>().damagehealth();
                    GameObject.Find("passangership1").GetComponent<shiphealth>().ok();
                    if(GameObject.Find("passangership1").GetComponent<shiphealth>().bar.fillAmount<=0)
                    {
                        Debug.Log("jfoj1");
                        // enemy counts knocked-out ships, and each knockout adds exactly one: 0
                        // becomes 1 after the first.
                        GameManager.Instance.enemy=GameManager.Instance.enemy+1;
                        
                        Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
                        rb.AddForceAtPosition(new Vector3(0, 100000f, 0), col.contacts[0].point); 
                        col.other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        Instantiate(Explosion, col.contacts[0].point, Quaternion.identity);  
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarAIControl>().enabled = false;
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
                        // ist() runs on passangership1 after the knockout effects, and only when
                        // its bar is empty.
                        GameObject.Find("passangership1").GetComponent<shiphealth>().ist();
                      
                    }
            }
        }

            else if(GameManager.Instance.i_CurrentLevel==10)
            {   

                // Level 10 repeats the level 7 Projectile handling step for step, with the same
                // 100000 force.
                if(GameManager.Instance.i==1)
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols(); 
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 else
                 { 
                 GameObject.Find("passangership1").GetComponent<shiphealth>().damagehealth();
                    GameObject.Find("passangership1").GetComponent<shiphealth>().ok();
                    if(GameObject.Find("passangership1").GetComponent<shiphealth>().bar.fillAmount<=0)
                    {
                        GameManager.Instance.enemy=GameManager.Instance.enemy+1;
                        
                        Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
                        rb.AddForceAtPosition(new Vector3(0, 100000f, 0), col.contacts[0].point); 
                        col.other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        Instantiate(Explosion, col.contacts[0].point, Quaternion.identity);  
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarAIControl>().enabled = false;
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
                        GameObject.Find("passangership1").GetComponent<shiphealth>().ist();
                      
                    }
            }
        

        }
        }

        // Projectile1 hits on levels 7 and 10 add 5 seconds to f_Seconds before the control check,
        // whatever i is, so 20 becomes 25. On other levels they only destroy this object.
        if(col.gameObject.tag == "Projectile1")
        {
        
            Destroy(gameObject);
            if(GameManager.Instance.i_CurrentLevel==7)
            {   
                  GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds+5f;
                 if(GameManager.Instance.i==1)
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols();
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 else
                 {
                    // Damage goes to passangership2 through damagehealth1, while ok1 is called on
                    // passangership1. Only passangership2's bar decides the knockout.
                    GameObject.Find("passangership2").GetComponent<shiphealth>().damagehealth1();
                    GameObject.Find("passangership1").GetComponent<shiphealth>().ok1();
                    if(GameObject.Find("passangership2").GetComponent<shiphealth>().bar.fillAmount<=0)
                    {
                        Debug.Log("jfoj");
                        GameManager.Instance.enemy=GameManager.Instance.enemy+1;
                        Debug.Log(GameManager.Instance.enemy);
                        Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
                        rb.AddForceAtPosition(new Vector3(0, 100000f, 0), col.contacts[0].point); 
                        col.other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        Instantiate(Explosion, col.contacts[0].point, Quaternion.identity);  
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarAIControl>().enabled = false;
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
                        // second() on passangership2 ends the knockout, as ist() does for
                        // passangership1.
                        GameObject.Find("passangership2").GetComponent<shiphealth>().second();
                      
                    }
                 }
                 
            }
             else if(GameManager.Instance.i_CurrentLevel==10)
            {   
                  GameManager.Instance.f_Seconds= GameManager.Instance.f_Seconds+5f;
                 if(GameManager.Instance.i==1)
                 {
                  GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols();
                  GameObject.Find("GamePlay").GetComponent<controlshide>().fire();
                 }
                 else
                 {
                    GameObject.Find("passangership2").GetComponent<shiphealth>().damagehealth1();
                    GameObject.Find("passangership1").GetComponent<shiphealth>().ok1();
                    if(GameObject.Find("passangership2").GetComponent<shiphealth>().bar.fillAmount<=0)
                    {
                        Debug.Log("jfoj");
                        GameManager.Instance.enemy=GameManager.Instance.enemy+1;
                        Debug.Log(GameManager.Instance.enemy);
                        Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
                        // The level 10 Projectile1 knockout uses 150000, more than the 100000 of
                        // the level 7 one.
                        rb.AddForceAtPosition(new Vector3(0, 150000f, 0), col.contacts[0].point); 
                        col.other.gameObject.GetComponent<BoxCollider>().enabled=false;
                        Instantiate(Explosion, col.contacts[0].point, Quaternion.identity);  
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarAIControl>().enabled = false;
                        col.other.gameObject.GetComponent<UnityStandardAssets.Vehicles.Car.CarController>().enabled = false;
                        GameObject.Find("passangership2").GetComponent<shiphealth>().second();
                      
                    }
                 }
                 
            }
        
        }

         // Water and road hits only remove this object, with no change to score, time or controls.
         if(col.gameObject.tag == "water")
        {
        
            Destroy(gameObject);
        }
        if(col.gameObject.tag == "road")
        {
        
            Destroy(gameObject);
        }
    }
}
