using UnityEngine;

public class camermovementt : MonoBehaviour
{
   public Transform target;
    private float speed;
    
    void Start()
    {
        // Units per second; Update scales it by each frame's deltaTime.
        speed = 2.5f;

    }

    void Update()
    {
        transform.Translate(Vector3.right * speed * Time.deltaTime);
        transform.LookAt(target);
    }	
}
