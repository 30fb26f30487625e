/*
 * Drives a train along a spline from a slider lever: the ok tick, brake and reverse change speed
 * and pass it to splineMove, Update starts and stops engine audio as speed crosses zero, and
 * FixedUpdate shows speed times six and, on levels 5 and 8, raycasts ahead for tagged track
 * objects. A slow arrival at a Complete object ends the level as a win, while hitting an over
 * object ends it as a crash. Both outcomes stop audio, the timer and the spline, hide the
 * controls, and reach the GameController dialog through Invoke after 10 s. Flags such as check2,
 * check4 and soundcheck make these steps one-time or edge-triggered, and GameManager.Instance
 * holds the level number and the win, loss, pause and time flags read throughout.
 */
using UnityEngine;
using UnityEngine.UI;
using SWS;
public class traincontrol : MonoBehaviour {
    public GameObject slider;
    public GameObject train;
    public GameObject train2;
    public GameObject particles;
	public PathManager[] paths;

    /// <summary>
    /// Objects switched by index, with meanings that differ by level: on a crash 0 is shown and 1
    /// hidden (2 as well on level 8), and the change zone scales 3 on level 5 or 4 on level 8.
    /// </summary>
    public GameObject[] partic;
    public GameObject[] controls;
    /// <summary>
    /// Spline speed; the shown value is this times six cut to an int, so 5 shows 30, the highest
    /// shown value at which Complete counts as a win.
    /// </summary>
    public float speed;
    /// <summary>
    /// Toggled by reverse to choose between its two branches.
    /// </summary>
    bool check;
    bool check1;
    /// <summary>
    /// Set on the first crash hit so the crash sequence runs once.
    /// </summary>
    bool check2;
    bool check3;
    /// <summary>
    /// Set on the first win hit so the win sequence runs once.
    /// </summary>
    bool check4;
    /// <summary>
    /// True while engine audio is treated as playing; Update calls Play only when this goes false
    /// to true and Stop only when it goes true to false, so neither repeats each frame.
    /// </summary>
    bool soundcheck;
    /// <summary>
    /// Only Start sets this false, so the change-zone effect shows once per run.
    /// </summary>
    bool limitcheck;

    bool cc;
    bool bb;
    public Text sp;

    private void Start () {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        soundcheck = false;
        limitcheck = false;
    }

    void FixedUpdate () {
        // The int cast truncates, so speed 2.5 would show 15.
        sp.text = ((int)(speed * 6)).ToString();

        // Scene-view debug rays only; they have no effect on the hit tests below.
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            Debug.DrawRay(this.gameObject.transform.position, Vector3.left * 2);
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            Debug.DrawRay(GameObject.Find("PointA").transform.position, Vector3.right * 2);
        }
        
        RaycastHit hit;
        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            // PointA is looked up by name every physics step; the ray reaches 2 units toward -x
            // and reports only the nearest collider.
            if (Physics.Raycast(GameObject.Find("PointA").transform.position, Vector3.left, out hit, 2))
            {
                // The win needs the Complete tag and a shown speed of 30 or less: speed 5 gives 30
                // and wins, speed 6 gives 36, and then Complete matches none of the branches and
                // nothing happens.
                if (hit.collider.tag == "Complete" && (int)(speed * 6) <= 30 && !check4)
                {
                    check4 = true;
                    speed = 0;
                    // With speed now 0, this makes the next Update take its stop branch once,
                    // which leaves soundcheck false again.
                    soundcheck = true;
                    AudioListener.pause = true;
                    this.gameObject.GetComponent<AudioSource>().Stop();
                    GameManager.Instance.b_IsTimeEnable = false;
                    this.gameObject.GetComponent<splineMove>().Pause();
                    ControlsOff();
                    // animation chooses the win effects by level and schedules Gamewin.
                    animation();
                }
                else if (hit.collider.tag == "over" && !check2)
                {
                    check2 = true;
                    speed = 0;
                    soundcheck = true;
                    AudioListener.pause = true;
                    this.gameObject.GetComponent<AudioSource>().Stop();
                    GameManager.Instance.b_IsTimeEnable = false;
                    this.gameObject.GetComponent<splineMove>().Pause();
                    // The crash is heard while the rest of the audio is paused.
                    hit.collider.GetComponent<AudioSource>().ignoreListenerPause = true;
                    hit.collider.GetComponent<AudioSource>().Play();
                    hit.collider.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    ControlsOff();
                    partic[0].SetActive(true);
                    partic[1].SetActive(false);
                    GameManager.Instance.gameover = true;
                    // Called by name after 10 s, so renaming Gameover breaks this without a
                    // compile error.
                    Invoke("Gameover", 10);
                }
                else if (hit.collider.tag == "patch")
                {
                    // Reveals the hit mesh; no flag guards it, so this repeats every step the ray
                    // rests on the object.
                    hit.collider.gameObject.GetComponent<MeshRenderer>().enabled = true;
                }
                else if (hit.collider.tag == "change" && !limitcheck)
                {
                    limitcheck = true;
                    partic[3].transform.localScale = Vector3.one;
                    // limit scales the same partic entry back to zero after 5 s.
                    Invoke("limit", 5);
                }
            }
        }
        
        
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            // Level 8 casts from the train itself; its branches match level 5 except that there is
            // no patch case, partic[2] is also hidden on a crash, and the change zone uses
            // partic[4].
            if (Physics.Raycast(this.gameObject.transform.position, Vector3.left, out hit, 2))
            {
                if (hit.collider.tag == "Complete" && (int)(speed * 6) <= 30 && !check4)
                {
                    check4 = true;
                    speed = 0;
                    soundcheck = true;
                    AudioListener.pause = true;
                    this.gameObject.GetComponent<AudioSource>().Stop();
                    GameManager.Instance.b_IsTimeEnable = false;
                    this.gameObject.GetComponent<splineMove>().Pause();
                    ControlsOff();
                    animation();
                }
                else if (hit.collider.tag == "over" && !check2)
                {
                    check2 = true;
                    speed = 0;
                    AudioListener.pause = true;
                    soundcheck = true;
                    this.gameObject.GetComponent<AudioSource>().Stop();
                    GameManager.Instance.b_IsTimeEnable = false;
                    this.gameObject.GetComponent<splineMove>().Pause();
                    // The crash is heard while the rest of the audio is paused.
                    hit.collider.GetComponent<AudioSource>().ignoreListenerPause = true;
                    hit.collider.GetComponent<AudioSource>().Play();
                    hit.collider.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
                    ControlsOff();
                    partic[0].SetActive(true);
                    partic[1].SetActive(false);
                    partic[2].SetActive(false);
                    GameManager.Instance.gameover = true;
                    Invoke("Gameover", 10);
                }
                else if (hit.collider.tag == "change" && !limitcheck)
                {
                    limitcheck = true;
                    partic[4].transform.localScale = Vector3.one;
                    Invoke("limit", 5);
                }
            }
        }
        
    }
    private void Update()
    {
        // Engine audio follows speed: it starts once speed reaches 1 and stops once speed is 0 or
        // less.
        if (speed >= 1 && !soundcheck)
        {
            
            soundcheck = true;
            AudioListener.pause = false;
            this.gameObject.GetComponent<AudioSource>().Play();

        }
        if (speed <= 0 && soundcheck)
        {
            soundcheck = false;
            AudioListener.pause = true;
            this.gameObject.GetComponent<AudioSource>().Stop();

        }
        if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 8) { 
        // On levels 5 and 8 a lever pushed past 0.6 is held at 0.67, which keeps it in ok's top
        // band.
        if (slider.GetComponent<Slider>().value >0.6)
            {
                slider.GetComponent<Slider>().value = 0.67f;
                
            }
        }

    }

    public void limit()
    {
        // Undoes the scale-up from the change branch for the current level.
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            partic[4].transform.localScale = Vector3.zero;
        }
        else
        {
            partic[3].transform.localScale = Vector3.zero;
        }
    }

    public void animation()
    {
        // Only levels 8 and 5 have win effects; on any other level this method sets nothing and
        // schedules nothing.
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            partic[0].SetActive(true);
            partic[1].SetActive(false);
            partic[2].SetActive(false);
            partic[3].SetActive(false);
            GameManager.Instance.gamewin = true;
            Invoke("Gamewin", 10);
        }
        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            partic[0].SetActive(true);
            partic[1].SetActive(false);
            partic[2].SetActive(false);
            GameManager.Instance.gamewin = true;
            Invoke("Gamewin", 10);
        }
    }
    /// <summary>
    /// Swaps controls[1] for controls[2], shows partic 0 to 3 and hides 4 and 5.
    /// </summary>
    public void Animationbtn()
    {
        controls[1].SetActive(false);
        partic[0].SetActive(true);
        partic[1].SetActive(true);
        partic[2].SetActive(true);
        partic[3].SetActive(true);
        partic[4].SetActive(false);
        partic[5].SetActive(false);
        controls[2].SetActive(true);
    }
    public void jjj()
    {
        this.gameObject.SetActive(true);
    }
    public void ok()
    {
        // Each call schedules the next one 10 s later, in place of any step still pending, so one
        // chain of steps runs until the level is won, lost or out of time.
        CancelInvoke("ok");
        // Returning before Invoke ends the chain, so once a win, loss or time-out flag is set no
        // further ticks run.
        if (GameManager.Instance.gamewin || GameManager.Instance.gameover || GameManager.Instance.time) return;
        Invoke("ok", 10);

        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            // A band raises speed by one per tick while speed is at or below the band's cap, and
            // otherwise lowers it by one, so speed swings between cap and cap+1: here, with cap 3,
            // speed 3 becomes 4 and 4 becomes 3.
            if (slider.GetComponent<Slider>().value > 0.125 && slider.GetComponent<Slider>().value <= 0.3)
            {
                if (speed <= 3)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                // splineMove is enabled on every tick that matches a band, then given the new
                // speed.
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            // Cap 6, so speed swings between 6 and 7, shown as 36 and 42.
            if (slider.GetComponent<Slider>().value > 0.3 && slider.GetComponent<Slider>().value <= 0.6)
            {
                if (speed <= 6)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            if (slider.GetComponent<Slider>().value > 0.6 && slider.GetComponent<Slider>().value <= 0.9)
            {
                // Snaps the lever to 0.67, which is still inside this band; cap 9 means speed
                // swings between 9 and 10, shown as 54 and 60.
                slider.GetComponent<Slider>().value = 0.67f;
                bb = true;
                if (speed <= 9)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            // Below 0.1 each tick only lowers speed by one until it reaches 0, where audio stops;
            // lever values from 0.1 to 0.125 and above 0.9 match no band and leave speed
            // unchanged.
            if (slider.GetComponent<Slider>().value < 0.1)

            {
                cc = true;

                if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
        }
        else
        {
            // Other levels use the same bands with caps 5, 10 and 15, so speed swings 5–6, 10–11
            // and 15–16.
            if (slider.GetComponent<Slider>().value > 0.125 && slider.GetComponent<Slider>().value <= 0.3)
            {
                if (speed <= 5)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            if (slider.GetComponent<Slider>().value > 0.3 && slider.GetComponent<Slider>().value <= 0.6)
            {
                if (speed <= 10)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            if (slider.GetComponent<Slider>().value > 0.6 && slider.GetComponent<Slider>().value <= 0.9)
            {
                slider.GetComponent<Slider>().value = 0.67f;
                bb = true;
                if (speed <= 15)
                {
                    speed++;
                }
                else if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
            if (slider.GetComponent<Slider>().value < 0.1)
            {
                cc = true;

                if (speed >= 0)
                {
                    if (speed == 0)
                    {
                        soundcheck = false;
                        this.gameObject.GetComponent<AudioSource>().Stop();
                        speed = 0;
                    }
                    else { speed--; }
                }
                this.gameObject.GetComponent<splineMove>().enabled = true;
                this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
            }
        }
    }
    public void Rotation()
    {
        this.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }
    public void brake()
    {
        {
            // A negative speed fails this test and is passed on unchanged; at 0 the brake only
            // stops engine audio and clears soundcheck.
            if (speed >= 0)
            {
                if (speed == 0)
                {
                    soundcheck = false;
                    this.gameObject.GetComponent<AudioSource>().Stop();
                    speed = 0;
                }
                else { speed--; }
            }
            // splineMove gets the speed after the step, as the shown speed does.
            this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
        }
    }
    public void reverse()
    {
        if (!check)
        {
            check = true;
            // 0.9 lies inside ok's top band, and on levels 5 and 8 Update pulls the lever to 0.67
            // on its next run.
            slider.GetComponent<Slider>().value = 0.9f;

            // Speed is set outright to 2, not stepped.
            speed = 2;
            this.gameObject.GetComponent<splineMove>().enabled = true;
            this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
        }
        else
        {
            check = false;
            // 0.05 puts the lever below 0.1, where each later ok tick lowers speed by one.
            slider.GetComponent<Slider>().value = 0.05f;
            speed--;
            this.gameObject.GetComponent<splineMove>().ChangeSpeed(speed);
        }
    }
    public void ControlsOff()
    {
        // These objects are found by name; if one is absent, Find returns null and this line
        // throws.
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        controls[0].transform.localScale = Vector3.zero;
    }
    public   void Gamewin()
    {
        // When a loss, time-out or pause flag is also set, check1 decides the dialog: a value of 1
        // shows time-over, and any other value is set to 2 and shows level complete.
        if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause)
        {
            if (GameManager.Instance.check1 == 1)
            {
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
       else{ 
           GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
       }
    }
    public void Gameover()
    {
        // A win, pause or time-out flagged during the 10 s delay suppresses the game-over dialog.
        if (GameManager.Instance.gamewin || GameManager.Instance.pause || GameManager.Instance.time)
        {
           
        }
        else
        {
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
        }
    }
}
