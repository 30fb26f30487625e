using UnityEngine;

public class camermovementt : MonoBehaviour
{
   public Transform target;
    private float speed;
    
    void Start()
    {
        speed = 2.5f;
        // The first frame's deltaTime is fixed into speed. Movement is therefore per frame, e.g.
        // 2.5 × 0.02 = 0.05 units each frame.
        speed = speed * Time.deltaTime;

    }

    void Update()
    {
        transform.Translate(Vector3.right * speed);
        transform.LookAt(target);
    }	
}
