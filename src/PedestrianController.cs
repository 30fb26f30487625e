using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;
    float speed;
    public float direction;
    Locomotion locomotion;

    Rigidbody body;

    // Use this for initialization
    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        locomotion = new Locomotion(animator);
        var traficAI = GetComponent<TSTrafficAI>();
        // The traffic AI steers this walker through these two callbacks in place of a car.
        traficAI.OnUpdateAI = OnAIUpdate;
        traficAI.UpdateCarSpeed = UpdateSpeed;
    }

    void UpdateSpeed(out float carSpeed)
    {
        // The speed along the walker's own heading, whichever way it faces.
        carSpeed = Vector3.Dot(body.velocity, transform.forward);
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        // Brake subtracts from throttle, and the result is clamped to 0–1. For example, throttle
        // 0.8 with brake 0.3 gives 0.5.
        speed = Mathf.Clamp01(throttle - brake);
        // In Update, steering is multiplied by 45 before it goes to Locomotion.
        this.direction = steering;
    }

    // Update is called once per frame
    void Update()
    {
        if (animator)
        {
            if (body.constraints != (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ))
            {
                //Body is too wobbly. *Sigh* Just to make sure our NPCs don't fall over we force to prolong their life.
                body.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            }
            //Locomotion
            locomotion.Do(speed, 45 * direction);
        }
    }
}
