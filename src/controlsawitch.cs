/*
 * Switches between three RCC steering modes from UI buttons, toggling and rescaling entries of the
 * controls array and recording the mode in GameManager.Instance.i as 1, 2 or 3. After each switch,
 * and at start, wait re-places controls[6] after a short delay.
 */
using UnityEngine;

public class controlsawitch : MonoBehaviour
{
    /// <summary>
    /// Indexed 0 to 6 throughout, so the array needs at least seven entries.
    /// </summary>
    public GameObject[] controls;

    private void Start()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;
        controls[6].GetComponent<RectTransform>().anchoredPosition = new Vector3(-179, 50, 0);
        // Invoke looks up wait by name, so renaming wait breaks these delayed calls.
        Invoke("wait", .3f);
    }

    void Update()
    {

    }
    public void street()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        controls[0].SetActive(false);
        controls[5].SetActive(true);
        // Scaling to zero hides [2] and [3] while they stay active, unlike SetActive.
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].transform.localScale = Vector3.one;
        GameManager.Instance.i = 2;
        Invoke("wait", .1f);
    }
    public void leftr()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        controls[1].SetActive(false);
        controls[0].SetActive(true);
        controls[2].transform.localScale = Vector3.one;
        controls[3].transform.localScale = Vector3.one;
        controls[4].transform.localScale = Vector3.zero;
        GameManager.Instance.i = 1;
        Invoke("wait", .1f);
    }

    public void Title()
    {
        GameManager.Instance.i = 3;
        // Turns accelerometer steering on and wheel steering off.
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        controls[5].SetActive(false);
        controls[1].SetActive(true);
        Invoke("wait", .1f);

    }
    public void wait()
    {
        // Puts controls[6] at the fixed anchored position (-179, 50).
        controls[6].GetComponent<RectTransform>().anchoredPosition = new Vector3(-179, 50, 0);
    }
}
