/*
 * Watches shared GameManager state every frame and ends the round for the player's car. It counts
 * a win when the kill count reaches the current level's target, and a loss when the player's
 * health bar empties. Both outcomes pass through the check latch, so only the first one to fire
 * runs, and the win test comes first in each frame. Either end path hides the HUD and the
 * controls, then uses Invoke to schedule a dialog half a second later. The enemy1 to enemy4 flags
 * that playheal raises on a kill are also cleared here, two seconds after they appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerwin : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. controlsoff reads indexes 0 to 8 and controlsover reads 0 to 7,
    /// so the array needs at least nine entries for the win path.
    /// </summary>
    public GameObject[] controls;
    /// <summary>
    /// One-shot latch for the win and loss paths. It is set before either path runs and is never
    /// cleared here, so the round ends once per component lifetime.
    /// </summary>
    bool check;
    /// <summary>
    /// Each checkN pairs with GameManager.enemyN and stays true while that flag's reset is pending,
    /// so only one reset is scheduled per kill.
    /// </summary>
    bool check1;
    bool check2;
    bool check3;
    bool check4;
    void Start()
    {
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
    }

    void Update()
    {
        // The else-if chain handles at most one raised flag per frame, and any other raised flag
        // is picked up on a later frame. enemy1 is reset by wait5, and enemy2 to enemy4 by wait2
        // to wait4. Invoke finds these methods by their name strings, so renaming one stops its
        // reset.
        if(GameManager.Instance.enemy1 && !check1 ){
            check1 =true;
            Invoke("wait5", 2);
        }
        else if (GameManager.Instance.enemy2 && !check2 )
        {
            Invoke("wait2", 2);
            check2 = true;
        }
        else if (GameManager.Instance.enemy3 && !check3 )
        {
            Invoke("wait3", 2);
            check3 = true;
        }
        else if (GameManager.Instance.enemy4 && !check4 )
        {
            Invoke("wait4", 2);
            check4 = true;
        }

        // Win targets repeat every eight levels: the required count is (level - 1) mod 8 + 2. For
        // level 10 that gives 9 mod 8 + 2 = 3. Levels outside 1 to 24 have no target here. The
        // test is exact equality with enemy, which playheal raises by one per kill.
        if (GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 9 || GameManager.Instance.i_CurrentLevel == 17)
        {
            if (GameManager.Instance.enemy == 2 && !check)
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 10 || GameManager.Instance.i_CurrentLevel == 18)
        {
            if (GameManager.Instance.enemy == 3 && !check)
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 11 || GameManager.Instance.i_CurrentLevel == 19)
        {
            if (GameManager.Instance.enemy == 4 && !check)
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 12 || GameManager.Instance.i_CurrentLevel == 20)
        {
            if (GameManager.Instance.enemy == 5 && !check )
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 13 || GameManager.Instance.i_CurrentLevel == 21)
        {
            if (GameManager.Instance.enemy == 6 && !check )
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 6 || GameManager.Instance.i_CurrentLevel == 14 || GameManager.Instance.i_CurrentLevel == 22)
        {
            if (GameManager.Instance.enemy == 7 && !check)
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 15 || GameManager.Instance.i_CurrentLevel == 23)
        {
            if (GameManager.Instance.enemy == 8 && !check )
            {
                check = true;
                controlsoff();
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8 || GameManager.Instance.i_CurrentLevel == 16 || GameManager.Instance.i_CurrentLevel == 24)
        {
            if (GameManager.Instance.enemy == 9 && !check)
            {
                check = true;
                controlsoff();
            }
        }
        // Unity's Image clamps fillAmount to 0..1, so playheal's decrements settle at exactly 0.
        // This test shares check with the win test and runs after it, so a win and a loss in the
        // same frame resolve as a win.
        if (GameObject.Find("PlayerFilling").GetComponent<Image>().fillAmount == 0 && !check)
        {
            check = true;
            // carsno selects Player1 to Player4 for the values 0 to 3. Any other value spawns
            // nothing, but controlsover still ends the round.
            if (GameManager.Instance.carsno == 0)
            {
                GameObject carClone;
                GameObject car = Resources.Load("Player1") as GameObject;
                // The clone takes this car's pose, plays the particle system on its first child,
                // and becomes RCC_Camera's playerCar until it is destroyed after 5 s.
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem> ().Play();
                GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = carClone.transform;
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
                // The player's own car is frozen by making its Rigidbody kinematic, then moved 100
                // units along its local y, away from the spot where the clone appears.
                GetComponent<Rigidbody>().isKinematic = true;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 100, gameObject.transform.localPosition.z);
                Destroy(carClone,5f);
                
            }
            else if (GameManager.Instance.carsno == 1)
            {
                GameObject carClone;
                GameObject car = Resources.Load("Player2") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = carClone.transform;
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
                GetComponent<Rigidbody>().isKinematic = true;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 100, gameObject.transform.localPosition.z);
                Destroy(carClone, 5f);
                
            }
            else if (GameManager.Instance.carsno == 2)
            {
                GameObject carClone;
                GameObject car = Resources.Load("Player3") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = carClone.transform;
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
                GetComponent<Rigidbody>().isKinematic = true;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 100, gameObject.transform.localPosition.z);
                Destroy(carClone, 5f);
                
            }
            else if (GameManager.Instance.carsno == 3)
            {
                GameObject carClone;
                GameObject car = Resources.Load("Player4") as GameObject;
                carClone = Instantiate(car, transform.position, transform.rotation);
                carClone.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = carClone.transform;
                iTween.MoveTo(carClone, iTween.Hash("y", 877f, "loopType", iTween.LoopType.loop, "time", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
                GetComponent<Rigidbody>().isKinematic = true;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 100, gameObject.transform.localPosition.z);
                Destroy(carClone, 5f);
                
            }

            controlsover();
        }
    }
    /// <summary>
    /// Loss-side teardown. It stops the timer, raises gameover, collapses controls 0 to 4 to zero
    /// scale and deactivates 5 to 7. After 0.5 s, wait1 decides whether the level-over dialog
    /// appears.
    /// </summary>
    public void controlsover()
    {
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;

        GameManager.Instance.b_IsTimeEnable = false;
        GameManager.Instance.gameover = true;

        controls[0].transform.localScale = Vector3.zero;
        controls[1].transform.localScale = Vector3.zero;
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].transform.localScale = Vector3.zero;

        controls[5].SetActive(false);
        controls[6].SetActive(false);
        controls[7].SetActive(false);
        Invoke("wait1", 0.5f);
    }
    /// <summary>
    /// Win-side counterpart of controlsover. It also makes the car kinematic, raises gamewin
    /// instead of gameover, and deactivates controls[8].
    /// </summary>
    public void controlsoff()
    {
        Debug.Log("nn");
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GetComponent<Rigidbody>().isKinematic = true;

        GameManager.Instance.b_IsTimeEnable = false;
        GameManager.Instance.gamewin = true;

        controls[0].transform.localScale = Vector3.zero;
        controls[1].transform.localScale = Vector3.zero;
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].transform.localScale = Vector3.zero;

        controls[5].SetActive(false);
        controls[6].SetActive(false);
        controls[7].SetActive(false);
        controls[8].SetActive(false);
        Invoke("wait", 0.5f);
    }
    /// <summary>
    /// Clears enemy1 two seconds after Update sees it. This lets playheal count the next
    /// Enemy-tagged kill, and lets Update react to that kill.
    /// </summary>
    public void wait5()
    {
        check1 = false;
        GameManager.Instance.enemy1 = false;
    }
    public void wait2()
    {
        check2 = false;
        GameManager.Instance.enemy2 = false;
    }
    public void wait3()
    {
        check3 = false;
        GameManager.Instance.enemy3 = false;
    }
    public void wait4()
    {
        check4 = false;
        GameManager.Instance.enemy4 = false;
    }
    /// <summary>
    /// GameManager.check1 is separate from this component's check1 field. If gameover, time or
    /// pause is set, a check1 of 1 shows the time-over screen; otherwise check1 becomes 2 and the
    /// level-complete dialog shows.
    /// </summary>
    public void wait()
    {

       Debug.Log(GameManager.Instance.gameover);
        if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause) {

            if (GameManager.Instance.check1 == 1) {
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
        else { 
        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
    /// <summary>
    /// A gamewin, pause or time flag set during the 0.5 s delay suppresses the level-over dialog.
    /// </summary>
    public void wait1()
    {
        if (GameManager.Instance.gamewin || GameManager.Instance.pause || GameManager.Instance.time) { 
        }
        else
        {
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelOverDialog();
        }
    }
}
