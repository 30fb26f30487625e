/*
 * Animates a three-dot loading indicator by chaining Invoke calls: dots appear one per second, all
 * hide, and after 0.15 seconds the cycle restarts. The dots array needs at least three entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loadingdots : MonoBehaviour
{
    public GameObject[] dots;

    void Start()
    {
        this.dots[0].SetActive(true);
        Invoke("wait", 1f);
    }

    void Update()
    {
    }

    public void wait()
    {
        this.dots[1].SetActive(true);
        Invoke("wait1", 1f);
    }
    public void wait1()
    {
        this.dots[2].SetActive(true);
        Invoke("wait2", 1f);
    }
    public void wait2()
    {
        this.dots[2].SetActive(false);
        this.dots[1].SetActive(false);
        this.dots[0].SetActive(false);
        // Invoke finds methods by name string, so renaming any wait method silently breaks the
        // loop.
        Invoke("wait3", .15f);
    }
    public void wait3()
    {
        this.dots[0].SetActive(true);
        Invoke("wait", 1f);
    }
}
