/*
 * Turns this object each frame to face one entry of levelobj, chosen by the current level and the
 * step counter held on the GameManager singleton. The entries are laid out level after level, so
 * each level owns a consecutive block of the array and count, starting at 1, selects within it. No
 * state is kept here. The facing only changes while the two shared values form a known pair;
 * otherwise the object keeps whatever rotation it last had.
 */
using UnityEngine;

public class ArrowLookTarget : MonoBehaviour
{
    /// <summary>
    /// Targets for all levels in one flat array, needing at least 50 entries since the highest
    /// index used is 49. Block sizes per level are 3, 3, 3, 4, 4, 5, 3, 3, 5, 5, 6, 6. Adding or
    /// removing a target in one level therefore shifts every later level's indices, and each
    /// hard-coded index below must be moved with it.
    /// </summary>
    public GameObject[] levelobj;
	void Start () {
	}
	
	/// <summary>
	/// Runs every frame with nothing cached, so a change to i_CurrentLevel or count takes effect on
	/// the next frame. A count of 0, a count past the level's block, or a level outside 1 to 12
	/// matches no branch and leaves the rotation unchanged. LookAt points the transform's forward
	/// axis at the target's position.
	/// </summary>
	void Update ()
    {
        // Level 1 uses indices 0 to 2, so index = count - 1.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[0].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[1].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[2].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 2)
        {
            // Level 2 starts after level 1's three entries: count 1 to 3 map to indices 3 to 5.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[3].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[4].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[5].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 3)
        {
            // Level 3: count 1 to 3 map to indices 6 to 8.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[6].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[7].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[8].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            // Level 4 is the first level with four steps: count 1 to 4 map to 9 to 12. For
            // example, count 3 gives 9 + 2 = 11.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[9].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[10].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[11].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[12].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            // Level 5: count 1 to 4 map to indices 13 to 16.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[13].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[14].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[15].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[16].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            // Level 6 has five steps, indices 17 to 21, and count 5 is its last branch.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[17].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[18].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[19].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[20].transform);
            }
            
            else if (GameManager.Instance.count == 5)
            {
                gameObject.transform.LookAt(levelobj[21].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            // Level 7 drops back to three steps: indices 22 to 24.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[22].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[23].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[24].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            // Level 8: count 1 to 3 map to indices 25 to 27.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[25].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[26].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[27].transform);
            }     
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            // Level 9 has five steps, indices 28 to 32.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[28].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[29].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[30].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[31].transform);
            }
            else if (GameManager.Instance.count == 5)
            {
                gameObject.transform.LookAt(levelobj[32].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 10 )
        {
            // Level 10 has five steps, indices 33 to 37.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[33].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[34].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[35].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[36].transform);
            }
            else if (GameManager.Instance.count == 5)
            {
                gameObject.transform.LookAt(levelobj[37].transform);
            }  
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            // Level 11 has six steps, indices 38 to 43, so count 6 reaches 38 + 5 = 43.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[38].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[39].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[40].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[41].transform);
            }
            else if (GameManager.Instance.count == 5)
            {
                gameObject.transform.LookAt(levelobj[42].transform);
            }
            else if (GameManager.Instance.count == 6)
            {
                gameObject.transform.LookAt(levelobj[43].transform);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            // Level 12 holds the last block, 44 to 49. Index 49 is what sets the minimum array
            // length of 50.
            if (GameManager.Instance.count == 1)
            {
                gameObject.transform.LookAt(levelobj[44].transform);
            }
            else if (GameManager.Instance.count == 2)
            {
                gameObject.transform.LookAt(levelobj[45].transform);
            }
            else if (GameManager.Instance.count == 3)
            {
                gameObject.transform.LookAt(levelobj[46].transform);
            }
            else if (GameManager.Instance.count == 4)
            {
                gameObject.transform.LookAt(levelobj[47].transform);
            }
            else if (GameManager.Instance.count == 5)
            {
                gameObject.transform.LookAt(levelobj[48].transform);
            }
            else if (GameManager.Instance.count == 6)
            {
                gameObject.transform.LookAt(levelobj[49].transform);
            }
        }

        
	}
}
