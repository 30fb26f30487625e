/*
 * Reads a UI scrollbar, controls[2], as a three-zone selector and stores the chosen zone in
 * GameManager.Gera. down maps the low zone to 1, the middle zone to 0 and the high zone to 2. The
 * outer zones allow control of the car that GameManager.carsno picks, and the middle zone stops
 * it. controls[0] and controls[1] are shown or hidden by their scale to match the outer zones.
 */
using UnityEngine;
using UnityEngine.UI;

public class grea : MonoBehaviour
{
    public GameObject[] cars;
    public GameObject[] controls;
    public  grea()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        // The handle starts at 0.5, which lies in the middle zone, although down is not called
        // here.
        controls[2].GetComponent<Scrollbar>().value = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void btn()
    {
    }
    public void down()
    {
        
        // At exactly 0.35, both this block and the next one match; the later block runs last, so
        // Gera ends up 0 and control is off.
        if (controls[2].GetComponent<Scrollbar>().value >= 0f && controls[2].GetComponent<Scrollbar>().value <= 0.35)
        {
            GameManager.Instance.Gera = 1;
            // Only carsno values 0 to 3 pick a car; any other value still sets Gera and the scales
            // but changes no car.
            if (GameManager.Instance.carsno == 0)
            {
                cars[0].GetComponent<RCC_CarControllerV3>().canControl = true;
            }
            else if (GameManager.Instance.carsno == 1)
            {
                cars[1].GetComponent<RCC_CarControllerV3>().canControl = true;

            }else if (GameManager.Instance.carsno == 2)
            {
                cars[2].GetComponent<RCC_CarControllerV3>().canControl = true;

            }
             else if (GameManager.Instance.carsno == 3)
            {
                cars[3].GetComponent<RCC_CarControllerV3>().canControl = true;

            }
            // A scale of zero hides controls[0] while controls[1] is shown at 1.25; the high zone
            // swaps the two.
            controls[0].transform.localScale = Vector3.zero;
            controls[1].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        }
        // This middle zone leaves both control scales as they were, so whichever one the last
        // outer zone showed stays visible.
        if(controls[2].GetComponent<Scrollbar>().value >= 0.35 && controls[2].GetComponent<Scrollbar>().value <= 0.70)
        {
            GameManager.Instance.Gera = 0;
            if (GameManager.Instance.carsno == 0)
            {
                cars[0].GetComponent<RCC_CarControllerV3>().canControl = false;
            }
            else if (GameManager.Instance.carsno == 1)
            {
                cars[1].GetComponent<RCC_CarControllerV3>().canControl = false;

            }
            else if (GameManager.Instance.carsno == 2)
            {
                cars[2].GetComponent<RCC_CarControllerV3>().canControl = false;

            }
            else if (GameManager.Instance.carsno == 3)
            {
                cars[3].GetComponent<RCC_CarControllerV3>().canControl = false;

            }
            
        }
        // Values between 0.70 and 0.75 match none of the three blocks, so Gera, the cars and the
        // scales all stay unchanged.
        if(controls[2].GetComponent<Scrollbar>().value >= 0.75 && controls[2].GetComponent<Scrollbar>().value <= 1f)
        {
            GameManager.Instance.Gera = 2;
            if (GameManager.Instance.carsno == 0)
            {
                cars[0].GetComponent<RCC_CarControllerV3>().canControl = true;
            }
            else if (GameManager.Instance.carsno == 1)
            {
                cars[1].GetComponent<RCC_CarControllerV3>().canControl = true;

            }
            else if (GameManager.Instance.carsno == 2)
            {
                cars[2].GetComponent<RCC_CarControllerV3>().canControl = true;

            }
            else if (GameManager.Instance.carsno == 3)
            {
                cars[3].GetComponent<RCC_CarControllerV3>().canControl = true;

            }
            controls[1].transform.localScale = Vector3.zero;
            controls[0].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        }
    }
    public void enginoff()
    {
    }
    public void up()
    {
    }


}
