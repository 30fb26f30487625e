/*
 * Drives a stop-by-stop level script for the object it is attached to. A trigger tagged Parking
 * fills a bar, and a full bar freezes the object, hides the HUD and starts a cutscene chosen by
 * GameManager.Instance.i_CurrentLevel and GameManager.Instance.count. A trigger tagged Enemy does
 * the same after one second. A typical path is Update or OnTriggerStay, then controlsoff,
 * Animations, startfading/fadeOut, controlson, endingpart and fadeIn: fadeOut undoes the cutscene
 * while the screen is covered, and endingpart reveals the next stop and advances count. At a
 * level's last stage, gamewin is set and wait shows the result dialog instead of restoring
 * control. State is shared through GameManager.Instance and through the first flag, which blocks a
 * second sequence until endingpart clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Parkingnew : MonoBehaviour
{
    /// <summary>
    /// Set by OnTriggerStay while a Parking trigger is touched. Update fills the bar only while it
    /// is true, and both the full-bar branch and OnTriggerExit clear it.
    /// </summary>
    private bool parking;
    /// <summary>
    /// UI Image whose alpha fadeOut raises and fadeIn lowers. fadeOut activates it at the start and
    /// fadeIn deactivates it once the alpha is no longer above zero.
    /// </summary>
    public GameObject fadeImg;
    /// <summary>
    /// Alpha accumulator for fadeOut, raised by 0.4 per step. Starting at 0 it goes 0.4, 0.8, 1.2,
    /// so a fade from 0 takes three steps. fadeIn resets it to 0 only when
    /// GameManager.Instance.FadeProcess is false.
    /// </summary>
    public float tranparancy = 0f;
    /// <summary>
    /// Alpha accumulator for fadeIn, lowered by 0.4 per step. Starting at 1 it goes 0.6, 0.2, -0.2,
    /// so the fade ends on the third step. It is reset to 1 together with tranparancy.
    /// </summary>
    public float tranparancy1 = 1f;
    /// <summary>
    /// Holds the tk2dClippedSprite whose ClipRect width mirrors GameManager.Instance.parkingbar; a
    /// width of 1 counts as a full bar.
    /// </summary>
    public GameObject fillingbar;
    /// <summary>
    /// Container for the fill bar. It is shown while parking and hidden when the bar completes or
    /// the trigger is left, and Update checks for completion only while it is active.
    /// </summary>
    public GameObject bar;
    /// <summary>
    /// Fill rate per second of contact: at 0.4 the bar goes from 0 to 1 in 1 / 0.4 = 2.5 seconds.
    /// </summary>
    private float speed = 0.4f;
    /// <summary>
    /// HUD objects. controlsoff hides indices 0 to 6 by zero scale and indices 7 and 10 by
    /// deactivation, and controlson brings them back. Index 7 also carries the KGFMapSystem used on
    /// level 10, and indices 11 to 14 appear only in the level 6 path.
    /// </summary>
    public GameObject[] control;
    /// <summary>
    /// Cutscene characters, indexed per level. Animations enables their splineMove and plays Walk
    /// or their default clip, and fadeOut deactivates them once the screen is covered.
    /// </summary>
    public GameObject[] passanger;
    /// <summary>
    /// Per-level props. Indices 0 to 7 may be paused with iTween on an Enemy hit, and others are
    /// shown by endingpart or fadeOut and hidden again by a later cutscene stage.
    /// </summary>
    public GameObject[] drops;
    /// <summary>
    /// Cutscene cameras: Animations activates one per stage and fadeOut deactivates it in the
    /// matching count branch.
    /// </summary>
    public GameObject[] cam;
    /// <summary>
    /// Stop markers that endingpart activates one at a time as count advances. Each level uses its
    /// own indices, e.g. level 4 uses 0 to 2 and level 12 uses 33 to 37.
    /// </summary>
    public GameObject[] stops;
    /// <summary>
    /// Holds either the Parking trigger object, destroyed when the bar fills, or the Enemy
    /// collider's parent. On level 10, fadeOut destroys whatever it holds at counts 1 and 2.
    /// </summary>
    public GameObject obj;
    /// <summary>
    /// Prevents the stop sequence from starting twice. It is set when the bar completes or an Enemy
    /// is hit, and cleared at the start of endingpart. While it is set, neither a full bar nor
    /// another Enemy contact calls controlsoff.
    /// </summary>
    private bool first;
    void Start()
    {
        // Starts with no parking in progress and no sequence running, so the first full bar or
        // Enemy contact is accepted.
        this.parking = false;
        this.first = false;
    }

    // Update is called once per frame
    void Update()
    {
        // OnTriggerStay sets parking on every physics step inside the zone, so the bar grows only
        // while contact lasts.
        if (this.parking)
        {
            this.bar.SetActive(true);
            // Disables the pause button for the whole fill; OnTriggerExit or controlson enables it
            // again.
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
            // The += both advances the shared GameManager.Instance.parkingbar and passes the new
            // value in as the clip width. For example, at 60 frames per second each frame adds 0.4
            // / 60, about 0.0067.
            this.fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameManager.Instance.parkingbar += this.speed * Time.deltaTime, 1f);
        }
        // Completion is tested only while the bar is shown and parking is still true, so a bar
        // already hidden by OnTriggerExit never completes.
        if(this.bar.activeSelf)
        {
            if(this.parking)
            {
                // Runs once per stop: the first flag blocks any further completion until
                // endingpart clears it.
                if (this.fillingbar.GetComponent<tk2dClippedSprite>().ClipRect.width >= 1f && this.first == false)
                {
                    // Destroys the Parking trigger so this zone cannot arm the bar again.
                    Destroy(this.obj);
                    // Holds this object still during the cutscene; endingpart sets isKinematic
                    // back to false.
                    this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                    this.parking = false;
                    this.first = true;
                    // Resets both the shared value and the sprite width so the next stop starts
                    // filling from 0.
                    GameManager.Instance.parkingbar =0;
                    this.fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
                    this.bar.SetActive(false);
                    // controlsoff hides the HUD and then either starts the level's cutscene or, on
                    // level 1, marks the win.
                    controlsoff();
                }
            }
        }
    }

    /// <summary>
    /// Called on every physics step of contact. A Parking trigger only arms the bar, while an Enemy
    /// collider starts the sequence at once; the first flag makes repeated Stay calls act only
    /// once.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        if (col.tag == "Parking")
        {
            this.parking = true;
            // Stored so that Update can destroy this zone once the bar fills.
            this.obj = col.gameObject;
        }
        else if(col.tag=="Enemy")
        {
            if(this.first==false)
            {
                first = true;
                this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                // The Enemy collider is a child object, and its parent carries the splineMove that
                // is paused so the other object also stops on its path.
                col.transform.parent.gameObject.GetComponent<SWS.splineMove>().Pause();
                this.obj = col.transform.parent.gameObject;
                // The collider's own name picks which four drops iTween pauses: Car2 pauses
                // indices 0 to 3, Car1 pauses 4 to 7, and any other name pauses none.
                if (col.name == "Car2")
                {
                    iTween.Pause(this.drops[0]);
                    iTween.Pause(this.drops[1]);
                    iTween.Pause(this.drops[2]);
                    iTween.Pause(this.drops[3]);
                }
                else if (col.name == "Car1")
                {
                    iTween.Pause(this.drops[4]);
                    iTween.Pause(this.drops[5]);
                    iTween.Pause(this.drops[6]);
                    iTween.Pause(this.drops[7]);
                }
                // controlsoff runs one second later rather than at once, so the HUD stays visible
                // for that second while both objects are already stopped.
                Invoke("controlsoff", 1);
            }
        }
    }

    /// <summary>
    /// Leaving a Parking zone before the bar fills discards the progress: the shared value and the
    /// width return to 0, the bar hides and the pause button works again. Exits from other tags are
    /// ignored.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {
        if (col.tag == "Parking")
        {
            GameManager.Instance.parkingbar = 0;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
            this.fillingbar.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
            this.bar.SetActive(false);
            this.parking = false;
        }
    }

    /// <summary>
    /// Freezes play for a cutscene. It pauses all audio through AudioListener.pause, hides the
    /// controls, hides the timer and pause button by disabling their renderers, and clears the
    /// timer flag. It then branches on level. controlson reverses these steps, except that indices
    /// 2 to 4 return only under a condition.
    /// </summary>
    public void controlsoff()
    {
        AudioListener.pause = true;
        // Zero scale hides these objects while leaving them active; controlson scales them back to
        // one.
        this.control[0].transform.localScale = Vector3.zero;
        this.control[1].transform.localScale = Vector3.zero;
        this.control[2].transform.localScale = Vector3.zero;
        this.control[3].transform.localScale = Vector3.zero;
        this.control[4].transform.localScale = Vector3.zero;
        this.control[10].SetActive(false);
        this.control[5].transform.localScale = Vector3.zero;
        this.control[6].transform.localScale = Vector3.zero;
        this.control[7].SetActive(false);
        // GameObject.Find looks these objects up by name on every call, so objects named
        // TimerText, TimerBg and PauseBtn must exist and be active, or GetComponent is called on
        // null.
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        // Stops the level timer during the cutscene; controlson and controlson1 set it back to
        // true.
        GameManager.Instance.b_IsTimeEnable = false;

        // Level 1 has no cutscene: it is marked won and wait shows the dialog one second later.
        // Every other level goes through Animations.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            GameManager.Instance.gamewin = true;
            Invoke("wait",1);
        }
        else
        {
            Animations();
        }

    }

    /// <summary>
    /// Called once a fade has covered the screen. It resumes audio and restores the HUD hidden by
    /// controlsoff, then calls endingpart to move the level on to its next stop.
    /// </summary>
    public void controlson()
    {

        AudioListener.pause = false;
        this.control[0].transform.localScale = Vector3.one;
        this.control[1].transform.localScale = Vector3.one;
        this.control[7].SetActive(true);
        this.control[10].SetActive(true);
        this.control[5].transform.localScale = Vector3.one;
        this.control[6].transform.localScale = Vector3.one;
        // Indices 2 to 4 depend on GameManager.Instance.i: 2 restores control[4], 1 restores
        // control[2] and control[3], and any other value leaves all three at zero scale.
        if (GameManager.Instance.i == 2)
        {
            this.control[4].transform.localScale = Vector3.one;
        }
        else if(GameManager.Instance.i == 1)
        {
            this.control[2].transform.localScale = Vector3.one;
            this.control[3].transform.localScale = Vector3.one;
        }

        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        GameManager.Instance.b_IsTimeEnable = true;
        // endingpart runs last, after the HUD is back, because it advances count and releases the
        // rigidbody for the next leg.
        endingpart();

    }

    /// <summary>
    /// Advances the level script by one stop. For the current level and count it activates a stop
    /// marker and any props tied to that stage, then raises count by one. Within a level the count
    /// tests are else-ifs, so at most one step happens per call, and a count not listed for the
    /// level leaves count unchanged. It always clears first and makes the rigidbody non-kinematic,
    /// so the next contact can start another sequence.
    /// </summary>
    public void endingpart()
    {
        this.first = false;
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
           
        }

        // For example, on level 2 with count 1, stops[2] is shown and count becomes 2. The next
        // call shows stops[3] and sets count to 3, after which Animations' count 3 branch ends the
        // level.
        if (GameManager.Instance.i_CurrentLevel == 2)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[2].SetActive(true);
                GameManager.Instance.count = 2;

            }
            else if (GameManager.Instance.count == 2)
            {
                stops[3].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 3)
        {

            if (GameManager.Instance.count == 1)
            {
                stops[4].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[5].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 4)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[2].SetActive(true);
                GameManager.Instance.count = 4;
            }

        }
        // Level 5 also shows drops[1] and then drops[0]; at count 3, Animations hides both and
        // shows passengers 3 and 1.
        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[9].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[10].SetActive(true);
                drops[0].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[11].SetActive(true);
                GameManager.Instance.count = 4;
            }

        }
        if (GameManager.Instance.i_CurrentLevel == 6)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[3].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[13].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[14].SetActive(true);
                drops[4].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[15].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }

        if (GameManager.Instance.i_CurrentLevel == 7)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[16].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[17].SetActive(true);
                GameManager.Instance.count = 3;
            }

        }

        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[18].SetActive(true);
                drops[3].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[19].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[20].SetActive(true);
                drops[2].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[21].SetActive(true);
               drops[6].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[22].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[23].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        // On level 10, counts 1, 2 and 4 only advance the counter. The count 3 step is reached
        // after Busanimations has set count to 3 and its scheduled fade has called controlson; it
        // retargets the map and shows drops[9], drops[10] and stops[9].
        if (GameManager.Instance.i_CurrentLevel == 10)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                // controlson has just reactivated control[7], so its KGFMapSystem is active when
                // it is pointed at drops[10].
                control[7].GetComponent<KGFMapSystem>().SetTarget(drops[10]);
                drops[9].SetActive(true);
                drops[10].SetActive(true);
                stops[9].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.count = 5;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 11)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[30].SetActive(true);
                drops[4].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[31].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[32].SetActive(true);
                GameManager.Instance.count = 6;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 12)
        {
            if (GameManager.Instance.count == 1)
            {
                stops[33].SetActive(true);
                drops[0].SetActive(true);
                drops[7].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                stops[34].SetActive(true);
                drops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                stops[35].SetActive(true);
                drops[8].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                stops[36].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                stops[37].SetActive(true);
                GameManager.Instance.count = 6;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 13)
        {
            if (GameManager.Instance.count == 1)
            {
                this.stops[0].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                this.stops[1].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                this.stops[2].SetActive(true);
                this.passanger[2].SetActive(false);
                // Switches drops[2]'s tk2dSprite to sprite 29 and shows it at full scale; newstory
                // scales it back to zero five seconds later.
                drops[2].GetComponent<tk2dSprite>().spriteId = 29;
                drops[2].transform.localScale = Vector3.one;
                GameManager.Instance.count = 4;
                Invoke("newstory",5);
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 14)
        {
            if (GameManager.Instance.count == 1)
            {
                this.stops[3].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                this.stops[4].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                this.stops[5].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                this.stops[6].SetActive(true);
                GameManager.Instance.count = 5;
            }
            else if (GameManager.Instance.count == 5)
            {
                this.stops[7].SetActive(true);
                GameManager.Instance.count = 6;
            }
            else if (GameManager.Instance.count == 6)
            {
                this.stops[8].SetActive(true);
                GameManager.Instance.count = 7;
            }
            else if (GameManager.Instance.count == 7)
            {
                this.stops[9].SetActive(true);
                GameManager.Instance.count = 8;
            }
        }

        if (GameManager.Instance.i_CurrentLevel == 15)
        {
            if (GameManager.Instance.count == 1)
            {
                this.stops[10].SetActive(true);
                GameManager.Instance.count = 2;
            }
            else if (GameManager.Instance.count == 2)
            {
                this.stops[11].SetActive(true);
                GameManager.Instance.count = 3;
            }
            else if (GameManager.Instance.count == 3)
            {
                this.stops[12].SetActive(true);
                GameManager.Instance.count = 4;
            }
            else if (GameManager.Instance.count == 4)
            {
                this.stops[13].SetActive(true);
                GameManager.Instance.count = 5;
            }
        }
        if (GameManager.Instance.i_CurrentLevel == 16)
        {
            if (GameManager.Instance.count == 1)
            {
                this.stops[14].SetActive(true);
                // Same pattern as level 13: drops[2] shows sprite 30 at full scale until newstory
                // hides it five seconds later.
                drops[2].GetComponent<tk2dSprite>().spriteId = 30;
                drops[2].transform.localScale = Vector3.one;
                GameManager.Instance.count = 2;
                Invoke("newstory",5);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.stops[15].SetActive(true);
                drops[8].SetActive(true);
                GameManager.Instance.count = 3;
            }
        }
        // Releases the rigidbody made kinematic when the stop began, so this object can move
        // again.
        this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// Hides the story prop that endingpart enlarged by scaling it to zero. The index depends on
    /// the level band: levels 1 to 4 use drops[6], 5 to 8 use drops[3], and 9 to 16 use drops[2].
    /// Within this class it is scheduled only on levels 13 and 16, so both land on drops[2].
    /// </summary>
    public void newstory()
    {
        if(GameManager.Instance.i_CurrentLevel<=4)
        {
            drops[6].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >=5 && GameManager.Instance.i_CurrentLevel<=8)
        {
            drops[3].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >= 9 && GameManager.Instance.i_CurrentLevel <= 12)
        {
            drops[2].transform.localScale = Vector3.zero;
        }
        if (GameManager.Instance.i_CurrentLevel >= 13 && GameManager.Instance.i_CurrentLevel <= 16)
        {
            drops[2].transform.localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// Starts the cutscene for the stop just reached, keyed on level and on the count that
    /// endingpart has not yet advanced. A typical branch activates a camera, enables each
    /// passenger's splineMove, plays Walk and schedules startfading 2 to 4 seconds later. A level's
    /// last count sets gamewin and schedules wait instead. fadeOut reads the same count to undo the
    /// branch, so the camera and passenger indices here must match the ones it hides.
    /// </summary>
    public void Animations()
    {
        
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            if (GameManager.Instance.count == 1)
            {
            }

        }
        else if (GameManager.Instance.i_CurrentLevel == 2)
        {
            // On level 2 at count 1, cam[1] and passanger[2] run for 3.5 seconds; then fadeOut
            // hides both, and controlson's endingpart moves count to 2.
            if (GameManager.Instance.count == 1)
            {
                this.cam[1].SetActive(true);
                this.passanger[2].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[2].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[2].SetActive(true);
                this.passanger[3].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[3].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                this.passanger[4].SetActive(true);
                Invoke("wait", 2);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 3)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[3].SetActive(true);
                this.passanger[5].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[5].GetComponent<Animation>().Play("Walk");
                this.passanger[6].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[6].GetComponent<Animation>().Play("Walk");
                this.passanger[7].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[7].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[4].SetActive(true);
                this.passanger[8].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[8].GetComponent<Animation>().Play("Walk");
                this.passanger[9].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[9].GetComponent<Animation>().Play("Walk");
                this.passanger[10].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[10].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                this.passanger[11].SetActive(true);
                Invoke("wait", 2);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            // Each of level 4's first three stages walks three passengers under cams 0 to 2; count
            // 4 shows passanger[9] and ends the level.
            if (GameManager.Instance.count == 1)
            {
                this.cam[0].SetActive(true);
                this.passanger[0].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[0].GetComponent<Animation>().Play("Walk");
                this.passanger[1].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[1].GetComponent<Animation>().Play("Walk");
                this.passanger[2].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[2].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[1].SetActive(true);
                this.passanger[3].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[3].GetComponent<Animation>().Play("Walk");
                this.passanger[4].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[4].GetComponent<Animation>().Play("Walk");
                this.passanger[5].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[5].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.cam[2].SetActive(true);
                this.passanger[6].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[6].GetComponent<Animation>().Play("Walk");
                this.passanger[7].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[7].GetComponent<Animation>().Play("Walk");
                this.passanger[8].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[8].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.gamewin = true;
                this.passanger[9].SetActive(true);
                Invoke("wait", 2);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[5].SetActive(true);
                this.passanger[9].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[9].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[6].SetActive(true);
                this.passanger[10].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[10].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                // No camera at this stage: drops 0 and 1 are deactivated and passengers 3 and 1
                // are shown, and fadeOut then deactivates those passengers.
                this.drops[0].SetActive(false);
                this.drops[1].SetActive(false);
                this.passanger[3].SetActive(true);
                this.passanger[1].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            // Count 1 walks eight passengers, indices 10 to 17, under cam[3], and fadeOut
            // deactivates all of them together.
            if (GameManager.Instance.count == 1)
            {
                this.cam[3].SetActive(true);
                this.passanger[10].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[10].GetComponent<Animation>().Play("Walk");
                this.passanger[11].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[11].GetComponent<Animation>().Play("Walk");
                this.passanger[12].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[12].GetComponent<Animation>().Play("Walk");
                this.passanger[13].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[13].GetComponent<Animation>().Play("Walk");
                this.passanger[14].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[14].GetComponent<Animation>().Play("Walk");
                this.passanger[15].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[15].GetComponent<Animation>().Play("Walk");
                this.passanger[16].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[16].GetComponent<Animation>().Play("Walk");
                this.passanger[17].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[17].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                // This stage leads fadeOut to call controlson1 instead of controlson, which leaves
                // the HUD hidden; fadeIn then moves count on from 3.
                this.passanger[9].SetActive(true);
                Invoke("startfading", 3.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.cam[9].SetActive(true);
                this.passanger[13].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[13].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.drops[0].SetActive(false);
                this.drops[2].SetActive(false);
                this.drops[4].SetActive(false);
                this.passanger[1].SetActive(true);
                this.passanger[5].SetActive(true);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameManager.Instance.gamewin = true;
               Invoke("wait",1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[10].SetActive(true);
                this.passanger[14].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[14].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.drops[2].SetActive(false);
                this.passanger[5].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[11].SetActive(true);
                this.passanger[15].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[15].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.drops[3].SetActive(false);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[12].SetActive(true);
                this.passanger[16].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[16].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[13].SetActive(true);
                this.passanger[17].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[17].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.drops[2].SetActive(false);
                this.passanger[5].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.drops[6].SetActive(false);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            // Level 10: counts 1 and 2 only show a passenger and fade. The count 3 branch is empty
            // because that stage's fade is scheduled by Busanimations, and count 4 shows
            // passanger[9] and ends the level.
            if (GameManager.Instance.count == 1)
            {
                this.passanger[12].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.passanger[13].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 3)
            {

            }
            else if (GameManager.Instance.count == 4)
            {
                GameManager.Instance.gamewin = true;
                this.passanger[9].SetActive(true);
                Invoke("wait", 2);
            }
            else if (GameManager.Instance.count == 5)
            {

            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            // Counts 1 to 3 each walk one passenger (20 to 22) under cams 16 to 18. Counts 4 and 5
            // hide drops and show passengers, which fadeOut then deactivates.
            if (GameManager.Instance.count == 1)
            {
                this.cam[16].SetActive(true);
                this.passanger[20].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[20].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[17].SetActive(true);
                this.passanger[21].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[21].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.cam[18].SetActive(true);
                this.passanger[22].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[22].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.drops[1].SetActive(false);
                this.passanger[3].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 5)
            {
                this.drops[4].SetActive(false);
                this.drops[5].SetActive(false);
                this.passanger[5].SetActive(true);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 6)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            if (GameManager.Instance.count == 1)
            {
                this.cam[19].SetActive(true);
                this.passanger[23].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[23].GetComponent<Animation>().Play("Walk");
                this.passanger[24].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[24].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.cam[20].SetActive(true);
                this.passanger[25].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[25].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.cam[21].SetActive(true);
                this.passanger[26].GetComponent<SWS.splineMove>().enabled = true;
                this.passanger[26].GetComponent<Animation>().Play("Walk");
                Invoke("startfading", 2.5f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.drops[7].SetActive(false);
                this.drops[0].SetActive(false);
                this.passanger[1].SetActive(true);
                this.passanger[5].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 5)
            {
                this.drops[8].SetActive(false);
                this.drops[1].SetActive(false);
                this.passanger[3].SetActive(true);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 6)
            {
                GameManager.Instance.gamewin = true;
                Invoke("wait", 1);
            }
        }
        else if(GameManager.Instance.i_CurrentLevel==13)
        {
            if(GameManager.Instance.count==1)
            {
                // Animation.Play() with no clip name plays the component's default clip, unlike
                // the named Walk clip used in the other levels.
                this.passanger[0].GetComponent<Animation>().Play();
                this.cam[0].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.passanger[1].GetComponent<Animation>().Play();
                this.cam[1].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 3)
            {
                // Counts 3 and 4 start fadeOut directly, with no delay and no camera. At count 3,
                // fadeOut shows passanger[2] and delays controlson by two seconds; at count 4, it
                // sets gamewin.
                this.drops[0].SetActive(false);
                this.drops[1].SetActive(false);
                StartCoroutine(fadeOut());
            }
            else if (GameManager.Instance.count == 4)
            {
                StartCoroutine(fadeOut());
            }
        }
       else if(GameManager.Instance.i_CurrentLevel==14)
        {
            // Level 14 alternates two kinds of stage. Odd counts play a passenger's default clip
            // under a camera, and fadeOut then reactivates drops[0] (counts 1 and 5) or drops[1]
            // (counts 3 and 7). The following even count deactivates that drop and shows the next
            // passenger; count 8 also ends the level.
            if (GameManager.Instance.count == 1)
            {
                this.passanger[3].GetComponent<Animation>().Play();
                this.cam[2].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.drops[0].SetActive(false);
                this.passanger[4].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.passanger[5].GetComponent<Animation>().Play();
                this.cam[3].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.drops[1].SetActive(false);
                this.passanger[6].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 5)
            {
                this.passanger[7].GetComponent<Animation>().Play();
                this.cam[4].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 6)
            {
                this.drops[0].SetActive(false);
                this.passanger[8].SetActive(true);
                Invoke("startfading", 2f);
            }
            else if (GameManager.Instance.count == 7)
            {
                this.passanger[9].GetComponent<Animation>().Play();
                this.cam[5].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 8)
            {
                this.drops[1].SetActive(false);
                this.passanger[10].SetActive(true);
                GameManager.Instance.gamewin = true;
                Invoke("wait", 2);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 15)
        {
            // Counts 1 to 4 play passengers 11 to 14 under cams 6 to 9, and fadeOut reactivates
            // drops 0, 1, 3 and 4 in turn. Count 5 deactivates all four and ends the level.
            if (GameManager.Instance.count == 1)
            {
                this.passanger[11].GetComponent<Animation>().Play();
                this.cam[6].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.passanger[12].GetComponent<Animation>().Play();
                this.cam[7].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.passanger[13].GetComponent<Animation>().Play();
                this.cam[8].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 4)
            {
                this.passanger[14].GetComponent<Animation>().Play();
                this.cam[9].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 5)
            {
                this.drops[0].SetActive(false);
                this.drops[1].SetActive(false);
                this.drops[3].SetActive(false);
                this.drops[4].SetActive(false);
                this.passanger[15].SetActive(true);
                this.passanger[16].SetActive(true);
                GameManager.Instance.gamewin = true;
                Invoke("wait", 2);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 16)
        {
            if (GameManager.Instance.count == 1)
            {
                // Shows drops[5] and passanger[17] for four seconds; fadeOut then sets the fuel
                // gauge on drops[6] to full.
                this.drops[5].SetActive(true);
                this.passanger[17].SetActive(true);
                Invoke("startfading", 4f);
            }
            else if (GameManager.Instance.count == 2)
            {
                this.passanger[18].GetComponent<Animation>().Play();
                this.cam[10].SetActive(true);
                Invoke("startfading", 3f);
            }
            else if (GameManager.Instance.count == 3)
            {
                this.passanger[16].SetActive(true);
                this.drops[7].SetActive(false);
                GameManager.Instance.gamewin = true;
                Invoke("wait", 2f);
            }
        }
    }
    /// <summary>
    /// Parameterless wrapper, so Invoke, which takes a method name and a delay, can start the
    /// fadeOut coroutine.
    /// </summary>
    public void startfading()
    {
        StartCoroutine(fadeOut());
    }
    /// <summary>
    /// Raises fadeImg's alpha by 0.4 every 0.05 seconds, starting a fresh fadeOut for each step
    /// rather than looping. From 0 the alpha goes 0.4, 0.8, 1.2, so the third step takes the else
    /// branch. Once the screen is covered it waits 0.2 seconds, undoes the cutscene for the current
    /// level and count, hands control back (mostly through controlson), and then starts fadeIn.
    /// </summary>
    public IEnumerator fadeOut()
    {
        // fadeImg is activated before the first step, and fadeIn deactivates it when it finishes.
        this.fadeImg.SetActive(true);
        yield return new WaitForSeconds(.05f);
        // Color is a struct, so the copy is edited and then assigned back to apply the new alpha.
        Color colr = this.fadeImg.GetComponent<UnityEngine.UI.Image>().color;
        this.tranparancy += .4f;
        colr.a = this.tranparancy;
        this.fadeImg.GetComponent<UnityEngine.UI.Image>().color = colr;
        // The test reads the alpha back from the Image rather than from tranparancy; any value of
        // 1 or more ends the fade-out.
        if (this.fadeImg.GetComponent<UnityEngine.UI.Image>().color.a < 1)
        {
            // StartCoroutine runs the new coroutine up to its first yield and returns, and this
            // coroutine then ends without reaching the else branch; only the last step in the
            // chain does the cleanup.
            StartCoroutine(fadeOut());
        }
        else
        {
            yield return new WaitForSeconds(.2f);
            if (GameManager.Instance.i_CurrentLevel == 1)
            {
                
            }
            else if (GameManager.Instance.i_CurrentLevel == 2)
            {
                // Any count other than 1 takes the else branch; on level 2, Animations starts a
                // fade only at counts 1 and 2.
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[2].SetActive(false);
                    this.cam[1].SetActive(false);
                    controlson();
                }
                else
                {
                    this.passanger[3].SetActive(false);
                    this.cam[2].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 3)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[5].SetActive(false);
                    this.passanger[6].SetActive(false);
                    this.passanger[7].SetActive(false);
                    this.cam[3].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.cam[4].SetActive(false);
                    this.passanger[8].SetActive(false);
                    this.passanger[9].SetActive(false);
                    this.passanger[10].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 4)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[0].SetActive(false);
                    this.passanger[1].SetActive(false);
                    this.passanger[2].SetActive(false);
                    this.cam[0].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[3].SetActive(false);
                    this.passanger[4].SetActive(false);
                    this.passanger[5].SetActive(false);
                    this.cam[1].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[6].SetActive(false);
                    this.passanger[7].SetActive(false);
                    this.passanger[8].SetActive(false);
                    this.cam[2].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 5)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[9].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[10].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[3].SetActive(false);
                    this.passanger[1].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 6)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.cam[3].SetActive(false);
                    this.passanger[10].SetActive(false);
                    this.passanger[11].SetActive(false);
                    this.passanger[12].SetActive(false);
                    this.passanger[13].SetActive(false);
                    this.passanger[14].SetActive(false);
                    this.passanger[15].SetActive(false);
                    this.passanger[16].SetActive(false);
                    this.passanger[17].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    // Calls controlson1 rather than controlson: count goes from 2 to 3 with the
                    // HUD still hidden, and control[13] is shown.
                    this.passanger[9].SetActive(false);
                    control[13].SetActive(true);
                    controlson1();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[13].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    this.passanger[1].SetActive(false);
                    this.passanger[5].SetActive(false);
                    this.passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 7)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[14].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[5].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 8)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[15].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 9)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[16].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[17].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[5].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    this.passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 10)
            {
                // At counts 1 and 2, obj is destroyed, whichever object OnTriggerStay last stored
                // in it.
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[12].SetActive(false);
                    Destroy(this.obj);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[13].SetActive(false);
                    Destroy(this.obj);
                    // Busanimations does not call controlson, so the HUD stays hidden and first
                    // stays set. It sets count to 3 itself and schedules another fade, whose count
                    // 3 branch below calls controlson.
                    Busanimations();
                }
                else if (GameManager.Instance.count == 3)
                {
                    // Reached from Busanimations' scheduled fade. controlson's endingpart then
                    // moves count from 3 to 4, which makes the following fadeIn destroy this
                    // object.
                    drops[8].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    this.passanger[3].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 11)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[20].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[21].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[22].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    this.passanger[3].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 5)
                {
                    this.passanger[5].SetActive(false);
                    this.passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if (GameManager.Instance.i_CurrentLevel == 12)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.passanger[23].SetActive(false);
                    this.passanger[24].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[25].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 3)
                {
                    this.passanger[26].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 4)
                {
                    this.passanger[1].SetActive(false);
                    this.passanger[5].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 5)
                {
                    this.passanger[3].SetActive(false);
                    this.passanger[8].SetActive(false);
                    controlson();
                }
            }
            else if(GameManager.Instance.i_CurrentLevel==13)
            {
                if(GameManager.Instance.count==1)
                {
                    this.drops[0].SetActive(true);
                    this.passanger[0].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==2)
                {
                    this.drops[1].SetActive(true);
                    this.passanger[1].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==3)
                {
                    // controlson is delayed by two seconds, during which fadeIn already clears the
                    // screen with passanger[2] shown and the HUD still hidden.
                    this.passanger[2].SetActive(true);
                    Invoke("controlson", 2);
                }
                else if (GameManager.Instance.count == 4)
                {
                    // wait runs one second later, after fadeIn's short 0.05-second steps have
                    // cleared the screen.
                    GameManager.Instance.gamewin = true;
                    Invoke("wait", 1);
                }
            }
            else if(GameManager.Instance.i_CurrentLevel==14)
            {
                if (GameManager.Instance.count == 1)
                {
                    this.drops[0].SetActive(true);
                    this.passanger[3].SetActive(false);
                    controlson();
                }
                else if (GameManager.Instance.count == 2)
                {
                    this.passanger[4].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==3)
                {
                    this.drops[1].SetActive(true);
                    this.passanger[5].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==4)
                {

                    this.passanger[6].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==5)
                {
                    this.drops[0].SetActive(true);
                    this.passanger[7].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==6)
                {
                    this.passanger[8].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==7)
                {
                    this.drops[1].SetActive(true);
                    this.passanger[9].SetActive(false);
                    controlson();
                }
            }
            else if(GameManager.Instance.i_CurrentLevel==15)
            {
                if(GameManager.Instance.count==1)
                {
                    this.drops[0].SetActive(true);
                    this.passanger[11].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==2)
                {
                    this.drops[1].SetActive(true);
                    this.passanger[12].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==3)
                {
                    this.drops[3].SetActive(true);
                    this.passanger[13].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==4)
                {
                    this.drops[4].SetActive(true);
                    this.passanger[14].SetActive(false);
                    controlson();
                }
            }
            else if(GameManager.Instance.i_CurrentLevel==16)
            {
                if(GameManager.Instance.count==1)
                {
                    // Sets the shared fuel value to full and sizes drops[6]'s clipped sprite to
                    // match, with a width of 1.
                    GameManager.Instance.fuelamount = 1;
                    drops[6].GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameManager.Instance.fuelamount, 1);
                    this.passanger[17].SetActive(false);
                    controlson();
                }
                else if(GameManager.Instance.count==2)
                {
                    this.drops[7].SetActive(true);
                    this.passanger[18].SetActive(false);
                    controlson();
                }
            }
            // fadeIn starts after every level branch, including level 1's empty one, so each
            // completed fade-out is followed by a fade-in.
            StartCoroutine(fadeIn());
           if(GameManager.Instance.FadeProcess==false)
            {

            }
        }
    }
    /// <summary>
    /// Lowers the alpha by 0.4 every 0.05 seconds, again by restarting itself: from 1 it goes 0.6,
    /// 0.2, -0.2 and ends on the third step. At the end it deactivates fadeImg and handles two
    /// follow-ups that depend on the count set during fadeOut.
    /// </summary>
    private IEnumerator fadeIn()
    {
        yield return new WaitForSeconds(.05f);
        Color colr = fadeImg.GetComponent<UnityEngine.UI.Image>().color;
        tranparancy1 -= .4f;
        colr.a = tranparancy1;
        fadeImg.GetComponent<UnityEngine.UI.Image>().color = colr;
        if (fadeImg.GetComponent<UnityEngine.UI.Image>().color.a > 0)
        {
            // As in fadeOut, the old coroutine ends once the new one yields, and only the final
            // step reaches the else branch.
            StartCoroutine(fadeIn());
        }
        else
        {
            // The alpha accumulators are reset here only while FadeProcess is false, and the flag
            // is then set to true. Otherwise fadeOut and fadeIn continue from the values the
            // previous fade left.
            if (GameManager.Instance.FadeProcess == false)
            {
                GameManager.Instance.FadeProcess = true;
                tranparancy = 0;
                tranparancy1 = 1;
            }
            fadeImg.SetActive(false);
            // Level 6 trace: fadeOut at count 2 called controlson1, which moved count to 3. Here
            // count becomes 4, and controlson1 takes its final branch, setting count to 5 and
            // deactivating this object.
            if(GameManager.Instance.i_CurrentLevel==6&&GameManager.Instance.count==3)
            {
                GameManager.Instance.count = 4;
                controlson1();
            }
            // On level 10, count is 4 here only after endingpart's count 3 step during the bus
            // fade. Destroying the object also stops its remaining coroutines and pending Invokes.
            if(GameManager.Instance.i_CurrentLevel==10&&GameManager.Instance.count==4)
            {
                Destroy(this.gameObject);
            }
        }
    }

    /// <summary>
    /// Alternative to controlson, called only from level 6 branches. At count 2 it advances count
    /// to 3 and leaves the HUD hidden. At count 4 it restores audio, the timer and the pause
    /// button, sets count to 5 and carsno to 2, shows control[11] and control[14], hides
    /// control[12] and deactivates this object. Other counts do nothing. It never calls endingpart,
    /// so first and the kinematic rigidbody stay as they were.
    /// </summary>
    public void controlson1()
    {
        if(GameManager.Instance.count==2)
        {
            GameManager.Instance.count = 3;
        }
       else if(GameManager.Instance.count==4)
        {
            AudioListener.pause = false;
            GameManager.Instance.count = 5;
            GameManager.Instance.carsno = 2;
            GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
            GameManager.Instance.b_IsTimeEnable = true;
            this.control[11].transform.localScale = Vector3.one;
            this.control[14].SetActive(true);
            this.control[12].SetActive(false);
            // Deactivating this object stops its Update, trigger callbacks and coroutines.
            this.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Shows the end-of-level dialog through the GameController on the object named GamePlay. If
    /// gameover, time or pause is set, check1 decides: 1 shows the time-over screen, and any other
    /// value is set to 2 before the level-complete dialog is shown. If none of the three is set,
    /// the level-complete dialog is shown directly.
    /// </summary>
    public void wait()
    {
        if(GameManager.Instance.gameover ||GameManager.Instance.time||GameManager.Instance.pause)
        {
             if(GameManager.Instance.check1==1)
            {
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();

            }
         
        }
        else
        {
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
    /// <summary>
    /// Level 10 hand-off after the second stop. It shows drops[8], sets count to 3 and carsno to 1,
    /// points drops[10]'s RCC_Camera at drops[9] and places it at a fixed local position before
    /// deactivating it, then schedules another fade in four seconds. That fade's count 3 branch
    /// hides drops[8] and calls controlson, whose endingpart reactivates drops[9] and drops[10] and
    /// points the map at drops[10].
    /// </summary>
    public void Busanimations()
    {
        drops[8].SetActive(true);
        GameManager.Instance.count = 3;
        GameManager.Instance.carsno = 1;
        drops[10].GetComponent<RCC_Camera>().playerCar = drops[9].transform;
        // The position is set while drops[10] is still active, and endingpart's count 3 step later
        // reactivates it at this spot.
        drops[10].transform.localPosition = new Vector3(411, 2.2f, -553.7f);
        drops[10].SetActive(false);
        Invoke("startfading", 4f);
    }

}
