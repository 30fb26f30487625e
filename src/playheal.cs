/*
 * Applies collision damage to a car's health bar. When an enemy car's bar runs out, it records the
 * kill in GameManager and replaces the car with a short-lived effect prefab. The bar is the Image
 * on the first child of this object's Canvas child, while player-contact damage goes to the shared
 * PlayerFilling bar instead. Kills are keyed by tag, and each tag's GameManager flag must be clear
 * before a kill counts; playerwin clears that flag two seconds after it is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class playheal : MonoBehaviour
{
    bool check;
    void Start()
    {
        check = false;
    }

    void Update()
    {
    }
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet")
        {
            Destroy(col.gameObject);
            // Bullet damage is 0.35 per hit. From a full bar of 1, three hits give 1 - 1.05, which
            // Image clamps to 0.
            transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount -= 0.35f;

        }
        if (col.gameObject.tag == "Missle")
        {
            Destroy(col.gameObject);
            // One Missle hit removes the whole bar, so a single hit is enough to reach the kill
            // check below.
            transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount -= 1f;
        }
        if(col.gameObject.tag == "Player")
        {
            // If this car is faster than 5, the player's shared bar loses 0.025 per contact, so 40
            // contacts empty it from full. Only when this car is at 5 or slower does the other
            // car's speed above 10 cost this car 0.25.
            if (transform.root.GetComponent<RCC_CarControllerV3>().speed > 5)
            {
                GameObject.Find("PlayerFilling").GetComponent<Image>().fillAmount -= 0.025f;
            }
            else if (col.gameObject.transform.root.GetComponent<RCC_CarControllerV3>().speed > 10)
            {
                transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount -= 0.25f;
            }
        }
        // The kill check runs after every collision, not only damaging ones. An enemy left at zero
        // while its flag was still set therefore dies on its first contact after the flag clears.
        if (gameObject.transform.Find("Canvas") != null && transform.Find("Canvas").transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount <= 0 && !check)
        {

            // Tags map to flags and prefabs: Enemy to enemy1 and car1, Enemy1 to enemy2 and car2,
            // Enemy2 to enemy3 and car3, and Enemy3 to enemy4 and car4. While a flag is true, no
            // second car with that tag can be counted.
            if (gameObject.tag == "Enemy" && !GameManager.Instance.enemy1)
            {
                GameManager.Instance.enemy1 = true;
                // enemy is the count that playerwin compares with the level target, and totalenemy
                // is lowered by one alongside it.
                GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
                GameManager.Instance.totalenemy = GameManager.Instance.totalenemy - 1;
                GameObject carClone;
                GameObject car = Resources.Load("car1") as GameObject;
                // The effect prefab takes this car's pose, plays its first child's particles and
                // is tweened along local y. It outlives this car and is destroyed after 10 s.
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();

                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));

                check = false;
                Destroy(gameObject);
                Destroy(carClone, 10f);
                GameManager.Instance.playermissile = false;

            }
            else if (gameObject.tag == "Enemy1" && !GameManager.Instance.enemy2)
            {
                GameManager.Instance.enemy2 = true;
                GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
                GameManager.Instance.totalenemy = GameManager.Instance.totalenemy - 1;
                GameObject carClone;
                GameObject car = Resources.Load("car2") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem> ().Play();
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));

                check = false;
                Destroy(gameObject);
                Destroy(carClone, 10f);
                GameManager.Instance.playermissile = false;

            }
            else if (gameObject.tag == "Enemy2" && !GameManager.Instance.enemy3)
            {
                GameManager.Instance.enemy3 = true;
                GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
                GameManager.Instance.totalenemy = GameManager.Instance.totalenemy - 1;
                GameObject carClone;
                GameObject car = Resources.Load("car3") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem> ().Play();
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));

                check = false;
                Destroy(gameObject);
                Destroy(carClone, 10f);
                GameManager.Instance.playermissile = false;

            }
            else if (gameObject.tag == "Enemy3" && !GameManager.Instance.enemy4)
            {
                GameManager.Instance.enemy4 = true;
                GameManager.Instance.enemy = GameManager.Instance.enemy + 1;
                GameManager.Instance.totalenemy = GameManager.Instance.totalenemy - 1;
                GameObject carClone;
                GameObject car = Resources.Load("car4") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem> ().Play();
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));

                check = false;
                Destroy(gameObject);
                Destroy(carClone, 10f);
                GameManager.Instance.playermissile = false;

            }
        }
    }
}
