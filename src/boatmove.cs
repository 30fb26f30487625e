/*
 * Drives a level-select map on which a boat follows a spline and stops at level markers. Each
 * public handler is bound to one level number and acts only when
 * GameManager.Instance.i_CurrentLevel equals it. On a match it pauses the boat's splineMove, hides
 * the lock overlay of each level from 2 up to its own whose LEVEL_n_LOCKED flag reads false, and
 * enables the buttons of those levels plus levels[11]. From eight() on, a handler's name and the
 * level it checks differ by one: eight() checks 7 and fiveteen() checks 12. The handlers share
 * only the boat and the two arrays, and none depends on another having run.
 */
using UnityEngine;
using SWS;
using UnityEngine.UI;

public class boatmove : MonoBehaviour
{
    /// <summary>
    /// Must carry a splineMove component. Every matching handler pauses it first, so if the
    /// component is missing, GetComponent returns null and the Pause call throws before any overlay
    /// or button is touched.
    /// </summary>
    public GameObject boat;
    /// <summary>
    /// Level buttons by position: index n-2 holds level n, so levels[0] is level 2 and levels[10]
    /// is level 12. levels[11] is one more button that every handler enables. The array needs at
    /// least 12 entries, each with a tk2dButton; entries 0 to 10 also need a ScaleBtnEffect.
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Lock overlays follow the same scheme, with locked[n-2] for level n, so locked[0] to
    /// locked[10] cover levels 2 to 12 and the array needs at least 11 entries.
    /// </summary>
    public GameObject[] locked;
    void Start()
    {
       
    }

    
    void Update()
    {
        
    }
	/// <summary>
	/// Handler for level 2, the lowest level that has a lock. It checks a single flag and enables
	/// one level button besides levels[11].
	/// </summary>
	public void second()
    { 
        // With any other level current, the whole method does nothing and the boat is not paused.
        if(GameManager.Instance.i_CurrentLevel == 2)
        {
            // Stops the boat at this marker. The steps after it only change UI objects, so their
            // order among themselves does not matter.
            boat.GetComponent<splineMove>().Pause(0);
            // A false flag hides the overlay. A true flag leaves it as it was, so no handler ever
            // shows an overlay again.
            if(PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            // Only the current level's button gets its ScaleBtnEffect enabled; lower levels get
            // just their tk2dButton.
            levels[0].GetComponent<ScaleBtnEffect>().enabled = true;
            levels[0].GetComponent<tk2dButton>().enabled = true;
            // Every handler enables levels[11], whatever the current level is.
            levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Handler for level 3: the same steps as second(), widened to cover levels 2 and 3.
    /// </summary>
    public void third()
    {
        if(GameManager.Instance.i_CurrentLevel == 3)
        { 
        // Only writes a line to the Unity console; the map is unaffected.
        Debug.Log("okkof");
        boat.GetComponent<splineMove>().Pause(0);
            // Flags are checked from the highest level down, and each one separately. A locked
            // level therefore does not stop lower ones from being revealed: with LEVEL_3_LOCKED
            // false and LEVEL_2_LOCKED true, locked[1] is hidden and locked[0] stays visible.
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            // The ScaleBtnEffect moves up to levels[1]. Nothing here turns off the one that
            // second() enabled on levels[0].
            levels[1].GetComponent<ScaleBtnEffect>().enabled = true;
        levels[1].GetComponent<tk2dButton>().enabled = true;
        levels[0].GetComponent<tk2dButton>().enabled = true;
        levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Handler for level 4: it reveals overlays locked[2] down to locked[0] by their flags and
    /// enables buttons levels[0] to levels[2].
    /// </summary>
    public void four()
    {
        if(GameManager.Instance.i_CurrentLevel == 4)
        { 
        boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            // Buttons are enabled whatever the lock flags say; only the overlays depend on the
            // flags.
            levels[2].GetComponent<ScaleBtnEffect>().enabled = true;
        levels[2].GetComponent<tk2dButton>().enabled = true;
        levels[1].GetComponent<tk2dButton>().enabled = true;
         levels[0].GetComponent<tk2dButton>().enabled = true;
         levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Handler for level 5: it covers overlays locked[0] to locked[3] and buttons levels[0] to
    /// levels[3].
    /// </summary>
    public void five()
    {
        if(GameManager.Instance.i_CurrentLevel == 5)
        { 
        boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[3].GetComponent<ScaleBtnEffect>().enabled = true;
        levels[3].GetComponent<tk2dButton>().enabled = true;
        levels[2].GetComponent<tk2dButton>().enabled = true;
         levels[1].GetComponent<tk2dButton>().enabled = true;
         levels[0].GetComponent<tk2dButton>().enabled = true;
         levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Handler for level 6. Example: with i_CurrentLevel at 6 and only LEVEL_4_LOCKED true, it
    /// hides locked[4], locked[3], locked[1] and locked[0] and keeps locked[2] visible. It then
    /// puts the ScaleBtnEffect on levels[4] and enables tk2dButton on levels[4] down to levels[0]
    /// and on levels[11].
    /// </summary>
    public void six()
    {
        if(GameManager.Instance.i_CurrentLevel == 6)
        {
             boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[4].GetComponent<ScaleBtnEffect>().enabled = true;
        levels[4].GetComponent<tk2dButton>().enabled = true;
        levels[3].GetComponent<tk2dButton>().enabled = true;
        levels[2].GetComponent<tk2dButton>().enabled = true;
         levels[1].GetComponent<tk2dButton>().enabled = true;
         levels[0].GetComponent<tk2dButton>().enabled = true;
         levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Acts on level 7, not 8. It hides locked[5] down to locked[0] by their flags and enables
    /// levels[5] down to levels[0], plus levels[11]. Only the comparison below ties a method to a
    /// level, so a caller must use the method by the level it checks, not by its name.
    /// </summary>
    public void eight()
    {
        if(GameManager.Instance.i_CurrentLevel == 7)
        {
        boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
            {
                locked[5].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[5].GetComponent<ScaleBtnEffect>().enabled = true;
        levels[5].GetComponent<tk2dButton>().enabled = true;
        levels[4].GetComponent<tk2dButton>().enabled = true;
        levels[3].GetComponent<tk2dButton>().enabled = true;
        levels[2].GetComponent<tk2dButton>().enabled = true;
         levels[1].GetComponent<tk2dButton>().enabled = true;
         levels[0].GetComponent<tk2dButton>().enabled = true;
         levels[11].GetComponent<tk2dButton>().enabled = true;
        }
     }
     /// <summary>
     /// Acts on level 8. It reveals overlays locked[6] to locked[0] and enables levels[6] to
     /// levels[0] and levels[11], with levels[6] getting the ScaleBtnEffect.
     /// </summary>
     public void nine()
     {
         if(GameManager.Instance.i_CurrentLevel==8)
         {
             boat.GetComponent<splineMove>().Pause(0);
             if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false)
             {
                 locked[6].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
             {
                 locked[5].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
             {
                 locked[4].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
             {
                 locked[3].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
             {
                 locked[2].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
             {
                 locked[1].SetActive(false);
             }
             if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
             {
                 locked[0].SetActive(false);
             }
             levels[6].GetComponent<ScaleBtnEffect>().enabled = true;
             levels[6].GetComponent<tk2dButton>().enabled = true;
             levels[5].GetComponent<tk2dButton>().enabled = true;
             levels[4].GetComponent<tk2dButton>().enabled = true;
             levels[3].GetComponent<tk2dButton>().enabled = true;
             levels[2].GetComponent<tk2dButton>().enabled = true;
             levels[1].GetComponent<tk2dButton>().enabled = true;
             levels[0].GetComponent<tk2dButton>().enabled = true;
             levels[11].GetComponent<tk2dButton>().enabled = true;
         }
     }
    /// <summary>
    /// Acts on level 9. It reveals overlays locked[7] to locked[0] and enables levels[7] to
    /// levels[0] and levels[11], with levels[7] getting the ScaleBtnEffect.
    /// </summary>
    public void ten()
    {
        if(GameManager.Instance.i_CurrentLevel==9)
        {
            boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false)
            {
                locked[7].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false)
            {
                locked[6].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
            {
                locked[5].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[7].GetComponent<ScaleBtnEffect>().enabled = true;
            levels[7].GetComponent<tk2dButton>().enabled = true;
            levels[6].GetComponent<tk2dButton>().enabled = true;
            levels[5].GetComponent<tk2dButton>().enabled = true;
            levels[4].GetComponent<tk2dButton>().enabled = true;
            levels[3].GetComponent<tk2dButton>().enabled = true;
            levels[2].GetComponent<tk2dButton>().enabled = true;
            levels[1].GetComponent<tk2dButton>().enabled = true;
            levels[0].GetComponent<tk2dButton>().enabled = true;
            levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Acts on level 10. It reveals overlays locked[8] to locked[0] and enables levels[8] to
    /// levels[0] and levels[11], with levels[8] getting the ScaleBtnEffect.
    /// </summary>
    public void elaven()
    {
        if(GameManager.Instance.i_CurrentLevel==10)
        {
            boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false)
            {
                locked[8].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false)
            {
                locked[7].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false)
            {
                locked[6].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
            {
                locked[5].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[8].GetComponent<ScaleBtnEffect>().enabled = true;
            levels[8].GetComponent<tk2dButton>().enabled = true;
            levels[7].GetComponent<tk2dButton>().enabled = true;
            levels[6].GetComponent<tk2dButton>().enabled = true;
            levels[5].GetComponent<tk2dButton>().enabled = true;
            levels[4].GetComponent<tk2dButton>().enabled = true;
            levels[3].GetComponent<tk2dButton>().enabled = true;
            levels[2].GetComponent<tk2dButton>().enabled = true;
            levels[1].GetComponent<tk2dButton>().enabled = true;
            levels[0].GetComponent<tk2dButton>().enabled = true;
            levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Acts on level 11. It reveals overlays locked[9] to locked[0] and enables levels[9] to
    /// levels[0] and levels[11], with levels[9] getting the ScaleBtnEffect.
    /// </summary>
    public void thirteen()
    {
        if(GameManager.Instance.i_CurrentLevel==11)
        {
            boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_11_LOCKED") == false)
            {
                locked[9].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false)
            {
                locked[8].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false)
            {
                locked[7].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false)
            {
                locked[6].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
            {
                locked[5].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }
            levels[9].GetComponent<ScaleBtnEffect>().enabled = true;
            levels[9].GetComponent<tk2dButton>().enabled = true;
            levels[8].GetComponent<tk2dButton>().enabled = true;
            levels[7].GetComponent<tk2dButton>().enabled = true;
            levels[6].GetComponent<tk2dButton>().enabled = true;
            levels[5].GetComponent<tk2dButton>().enabled = true;
            levels[4].GetComponent<tk2dButton>().enabled = true;
            levels[3].GetComponent<tk2dButton>().enabled = true;
            levels[2].GetComponent<tk2dButton>().enabled = true;
            levels[1].GetComponent<tk2dButton>().enabled = true;
            levels[0].GetComponent<tk2dButton>().enabled = true;
            levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Acts on level 12, the highest level handled. It is the only handler that reaches locked[10]
    /// and levels[10], which sets the minimum sizes of both arrays together with levels[11].
    /// </summary>
    public void fiveteen()
    {
        if(GameManager.Instance.i_CurrentLevel==12)
        {
            boat.GetComponent<splineMove>().Pause(0);
            if (PlayerPrefsX.GetBool("LEVEL_12_LOCKED") == false)
            {
                locked[10].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_11_LOCKED") == false)
            {
                locked[9].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED") == false)
            {
                locked[8].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED") == false)
            {
                locked[7].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED") == false)
            {
                locked[6].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED") == false)
            {
                locked[5].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED") == false)
            {
                locked[4].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED") == false)
            {
                locked[3].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED") == false)
            {
                locked[2].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED") == false)
            {
                locked[1].SetActive(false);
            }
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED") == false)
            {
                locked[0].SetActive(false);
            }

            // The ScaleBtnEffect goes on levels[10] only. Levels whose handlers ran earlier keep
            // any effect those handlers enabled.
            levels[10].GetComponent<ScaleBtnEffect>().enabled = true;
            levels[10].GetComponent<tk2dButton>().enabled = true;
            levels[9].GetComponent<tk2dButton>().enabled = true;
            levels[8].GetComponent<tk2dButton>().enabled = true;
            levels[7].GetComponent<tk2dButton>().enabled = true;
            levels[6].GetComponent<tk2dButton>().enabled = true;
            levels[5].GetComponent<tk2dButton>().enabled = true;
            levels[4].GetComponent<tk2dButton>().enabled = true;
            levels[3].GetComponent<tk2dButton>().enabled = true;
            levels[2].GetComponent<tk2dButton>().enabled = true;
            levels[1].GetComponent<tk2dButton>().enabled = true;
            levels[0].GetComponent<tk2dButton>().enabled = true;
            levels[11].GetComponent<tk2dButton>().enabled = true;
        }
    }

    }
