/*
 * Handles the player car's collisions with AI missiles and enemy cars, drains UI health bars, and
 * removes an enemy once its bar is empty. OnCollisionEnter applies damage first. Missiles hit the
 * shared PlayerFilling image, and enemy contact hurts either side depending on speed. It then
 * reads the other object's own bar under its Canvas child. The first time each enemy type is
 * emptied, it updates counters on the GameManager singleton, swaps the enemy for a wreck prefab
 * and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemHealth : MonoBehaviour
{
    bool check;

	// Use this for initialization
	void Start ()
    {
        check = false;
    }

    // Update is called once per frame
    void Update ()
    {
	
	}

    public void OnCollisionEnter(Collision col)
    {
        // The missile is destroyed on contact so it cannot hit twice. PlayerFilling is looked up
        // by name on every hit, so the scene needs an object with that name and an Image.
        if (col.gameObject.tag == "AiMissle")
        {
            Destroy(col.gameObject);
            GameObject.Find("PlayerFilling").GetComponent<Image>().fillAmount -= 0.15f;
        }

        //colliding with an enemy decreases health
        if (col.gameObject.tag == "Enemy" || col.gameObject.tag == "Enemy1" || col.gameObject.tag == "Enemy2" || col.gameObject.tag == "Enemy3")
        {
            // This car going faster than 10 damages the enemy. Only otherwise, if the enemy's root
            // is faster than 5, the player loses 0.025. Example: player at 12 takes the enemy from
            // 1.0 to 0.75; player at 4 against an enemy at 8 costs the player 0.025; both at 4
            // does nothing.
            if (transform.root.GetComponent<RCC_CarControllerV3>().speed > 10f)
            {
                col.gameObject.transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount -= 0.25f;
            }
            else if (col.gameObject.transform.root.GetComponent<RCC_CarControllerV3>().speed > 5f)
            {
                GameObject.Find("PlayerFilling").GetComponent<Image>().fillAmount -= 0.025f;
            }
        }

        // This runs after the damage step in the same call, so the hit that empties a bar also
        // triggers removal. From full, four fast hits give 0.75, 0.5, 0.25 and then 0.0.
        if (col.gameObject.transform.Find("Canvas") != null)
        {
            if (col.gameObject.transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount <= 0.0f && check == false)
            {
                // Each tag maps to one GameManager flag and wreck prefab: Enemy to enemy1/car1,
                // Enemy1 to enemy2/car2, Enemy2 to enemy3/car3, Enemy3 to enemy4/car4. The flag
                // lets each type raise enemy and lower totalenemy at most once.
                if (col.gameObject.tag == "Enemy" && GameManager.Instance.enemy1 == false)
                {
                    GameManager.Instance.enemy1 = true;
                    GameManager.Instance.enemy += 1;
                    GameManager.Instance.totalenemy -= 1;
                    // The wreck is spawned from the enemy's root pose before the enemy is
                    // destroyed. The prefab must sit under a Resources folder, and its first child
                    // must hold the ParticleSystem.
                    GameObject carClone = Instantiate(Resources.Load("car1") as GameObject, col.gameObject.transform.root.position, col.gameObject.transform.root.rotation);
                    carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(carClone, iTween.Hash("y", 877.0f, "loopType", iTween.LoopType.loop, "time", 0.0f, "islocal", true, "easeType", iTween.EaseType.linear));
                    check = false;
                    Destroy(col.gameObject);
                    // The wreck is removed after 10 seconds whatever its looping tween is doing.
                    Destroy(carClone, 10.0f);
                    GameManager.Instance.playermissile = false;
                }
                else if (col.gameObject.tag == "Enemy1" && GameManager.Instance.enemy2 == false)
                {
                    GameManager.Instance.enemy2 = true;
                    GameManager.Instance.enemy += 1;
                    GameManager.Instance.totalenemy -= 1;
                    GameObject carClone = Instantiate(Resources.Load("car2") as GameObject, col.gameObject.transform.root.position, col.gameObject.transform.root.rotation);
                    carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(carClone, iTween.Hash("y", 877.0f, "loopType", iTween.LoopType.loop, "time", 0.0f, "islocal", true, "easeType", iTween.EaseType.linear));
                    check = false;
                    Destroy(col.gameObject);
                    Destroy(carClone, 10.0f);
                    GameManager.Instance.playermissile = false;
                }
                else if (col.gameObject.tag == "Enemy2" && GameManager.Instance.enemy3 == false)
                {
                    GameManager.Instance.enemy3 = true;
                    GameManager.Instance.enemy += 1;
                    GameManager.Instance.totalenemy -= 1;
                    GameObject carClone = Instantiate(Resources.Load("car3") as GameObject, col.gameObject.transform.root.position, col.gameObject.transform.root.rotation);
                    carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(carClone, iTween.Hash("y", 877.0f,"loopType", iTween.LoopType.loop, "time", 0.0f, "islocal", true, "easeType", iTween.EaseType.linear));
                    check = false;
                    Destroy(col.gameObject);
                    Destroy(carClone, 10.0f);
                    GameManager.Instance.playermissile = false;

                }

                else if (col.gameObject.tag == "Enemy3" && GameManager.Instance.enemy4 == false)
                {
                    GameManager.Instance.enemy4 = true;
                    GameManager.Instance.enemy += 1;
                    GameManager.Instance.totalenemy -= 1;
                    GameObject carClone = Instantiate(Resources.Load("car4") as GameObject, col.gameObject.transform.root.position, col.gameObject.transform.root.rotation);
                    carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(carClone, iTween.Hash("y", 877.0f, "loopType", iTween.LoopType.loop, "time", 0.0f, "islocal", true, "easeType", iTween.EaseType.linear));
                    check = false;
                    Destroy(col.gameObject);
                    Destroy(carClone, 10.0f);
                    GameManager.Instance.playermissile = false;
                }
            }
        }
    }
}
