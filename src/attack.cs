/*
 * Moves this object toward Target each physics step. When it hits an object tagged myCar, it
 * stops, freezes that car's rigidbody, plays Attack and calls for game over one second later. The
 * check flag ends the chase, and nothing here clears it once it is set.
 */
using UnityEngine;

public class attack : MonoBehaviour {
	
	public Transform Target;
	public float speed ;
	private float zDist;
    bool check;
	// Use this for initialization
	void Start () {
        check = false;
        speed = 3;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void FixedUpdate()
    {
        if (!check)
        {
            // Translate runs before LookAt, so each step moves along the facing set in the
            // previous step.
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
            transform.LookAt(Target);
        }
    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.other.gameObject.tag == "myCar")
        {
            col.other.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            check = true;
            gameObject.GetComponent<Animation>().Play("Attack");
            speed = 0;
            Invoke("wait", 1);
        }
    }
    public void wait()
    {
        // The game may already be won, paused or flagged by time when wait runs; in those cases
        // the hit has no effect.
        if (GameManager.Instance.gamewin || GameManager.Instance.pause || GameManager.Instance.time)
        {
        }
        else
        {
            GameManager.Instance.falling = true;
            GameManager.Instance.gameover = true;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
        }
    }
}
