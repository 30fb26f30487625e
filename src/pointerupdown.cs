using UnityEngine;

public class pointerupdown : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Clears the flag that down() sets.
    /// </summary>
    public void up() {
        GameManager.Instance.up = false;
    }

    /// <summary>
    /// GameManager.Instance.up stays true until up() is called.
    /// </summary>
    public void down() {
        GameManager.Instance.up = true;
    }
}
