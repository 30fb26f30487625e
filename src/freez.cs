/*
 * Moves a player's Rigidbody between a floating, spinning phase and normal falling as this object
 * enters tagged triggers. "force" and "force2" turn gravity off, add a torque, and show the
 * camera, one collider and one entry of use. "force1" and "force3" undo the matching pair, set
 * mass to 1000 and clear every constraint; "force3" also sets GameManager's down flag. Both phases
 * share camer, so ending either one hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class freez : MonoBehaviour
{
    public GameObject player;
    public GameObject camer;
    public GameObject coll;
    public GameObject coll1;
    public GameObject coll2;
    public GameObject coll3;

    public GameObject[] use;
    private bool check;
    private float i = 1;
    // Start is called before the first frame update
    void Start()
    {
        check = false;
        i = 0.25f;
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "force")
        {
            player.GetComponent<Rigidbody>().useGravity = false;
            coll.SetActive(true);
            player.GetComponent<Rigidbody>().angularDrag = 0.05f;
            // The torque turns around this object's forward axis, not the player's, and is scaled
            // by the frame time.
            player.GetComponent<Rigidbody>().AddTorque(transform.forward * 15000f *  Time.deltaTime);
            camer.SetActive(true);
            use[0].SetActive(true); 
        }
        if(col.tag == "force2")
        {
            player.GetComponent<Rigidbody>().useGravity = false;
            coll2.SetActive(true);
            player.GetComponent<Rigidbody>().angularDrag = 0.05f;
            player.GetComponent<Rigidbody>().AddTorque(transform.forward * 15000f * Time.deltaTime);
            camer.SetActive(true);
            use[1].SetActive(true);
        }
        if (col.tag == "force1")
        {
            // coll1 is only ever hidden here, and this branch hides it together with coll.
            coll1.SetActive(false);
            coll.SetActive(false);
            player.GetComponent<Rigidbody>().mass = 1000;
            player.GetComponent<Rigidbody>().useGravity = true;
            // None frees the position axes as well as the rotation axes.
            player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            camer.SetActive(false);
            use[0].SetActive(false); 
        }
        if (col.tag == "force3")
        {
            GameManager.Instance.down = true;
            coll3.SetActive(false);
            coll2.SetActive(false);
            player.GetComponent<Rigidbody>().mass = 1000;
            player.GetComponent<Rigidbody>().useGravity = true;
            player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            camer.SetActive(false);
            use[1].SetActive(false);
        }

    }
   /// <summary>
   /// Hides only the camera and leaves the physics settings as they are.
   /// </summary>
   public void wait()
    {
        camer.SetActive(false);
    }
} 
