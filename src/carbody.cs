/*
 * Cycles three car objects. Twenty seconds after Start, cars[0] is swapped for cars[1]; every 30
 * seconds after that the next car is shown, wrapping from cars[2] back to cars[0] with no end.
 */
using UnityEngine;

public class carbody : MonoBehaviour
{
    public Material[] carmaterial;
    public GameObject[] cars;
    void Start()
    {
        Invoke("wait", 20f);
    }

    
    void Update()
    {
       
    }
    public void wait()
    {
        cars[0].SetActive(false);
        cars[1].SetActive(true);
        Invoke("wait1", 30f);
    }
    public void wait1()
    {
        cars[1].SetActive(false);
        cars[2].SetActive(true);
        Invoke("wait2", 30f);
    }
    public void wait2()
    {
        cars[2].SetActive(false);
        cars[0].SetActive(true);
        Invoke("wait", 30f);
    }
}
