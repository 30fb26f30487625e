/*
 * Runs a level-selection menu. Start reads the LEVEL_n_LOCKED flags through PlayerPrefsX and, for
 * each level whose flag is false, enables that level's tk2dButton and hides its lock overlay.
 * next1 and back1 move a shared cursor (i, level and levelselect) across pages and single level
 * objects, and show play1 only for unlocked levels. Play hides the menu and shows the loading
 * screen; 0.1 s later wait stores levelselect in GameManager, starts an async load of scene index
 * 2 and sets isok, so Update can draw the progress bar. A separate chain (glow, glow1, glow2,
 * glow3 and en) is picked by count and spaced by Invoke; it plays an unlock animation that ends by
 * opening one level and moving the cursor to it.
 */
using UnityEngine;
using System.Collections;

public class levelselection : MonoBehaviour {

	/// <summary>
	/// Arrow objects that move between pages. next1 and back1 swap which one is active, and stop,
	/// stop1 and stop2 activate them again. nextfalse, backfalse and nexttrue toggle only their
	/// tk2dButton components and leave the objects active.
	/// </summary>
	public GameObject next;
	public GameObject back;
	/// <summary>
	/// Play button. select always activates it. next1 and back1 activate it only when the level
	/// they step to has its LOCKED flag false. Play hides its MeshRenderer and disables its
	/// tk2dButton rather than deactivating the object.
	/// </summary>
	public GameObject play1;
	public GameObject obj;
	/// <summary>
	/// Paging cursor shared by next1, back1, Start and en. It starts at 1 (first page); Start may
	/// set it to 2, and en sets it to the unlocked level's number.
	/// </summary>
	private int i = 1;

	/// <summary>
	/// Level button objects, zero-based: level n lives at levels[n - 1]. select scales levels[12]
	/// to levels[15] when it is given 14 to 16, so those selections need at least 16 entries.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Page containers. next1, back1 and Start slide entries 0 and 1 along local x. Play
	/// deactivates entries 0 to 2, so the array needs at least three entries.
	/// </summary>
	public GameObject[] environmentlevels;
	/// <summary>
	/// Level number kept in step with i by next1, back1 and en. back1 tests it directly for 12,
	/// because next1 leaves i at 0 when it reaches level 12.
	/// </summary>
	private int level = 1;
	/// <summary>
	/// One-based level chosen for play, written by select, next1 and back1. Play and wait copy it
	/// to GameManager.Instance.i_CurrentLevel.
	/// </summary>
	public int levelselect = 1;

	/// <summary>
	/// Preview images for levels 1 to 12. select shows leveimg[levelselect - 1] and deactivates the
	/// other eleven.
	/// </summary>
	public GameObject[] leveimg;
	
	private int a;
	/// <summary>
	/// Lock overlays, offset by two from the level number. Level n's overlay is locked[n - 2]:
	/// level 2 uses locked[0] and level 12 uses locked[10]. Level 1 has no overlay.
	/// </summary>
	public GameObject[] locked;
	/// <summary>
	/// Frames of the unlock glow, split into one run per count. Count 2 uses Glow[0..4], 3 uses
	/// [5..8], 4 uses [9..13], 5 uses [14..17], 6 uses [18..22], 7 uses [23..26], 8 uses [27..31],
	/// 9 uses [32..35] and 10 uses [36..40]. The runs for even counts have five frames and those
	/// for odd counts have four.
	/// </summary>
	public GameObject[] Glow;
	/// <summary>
	/// Effects played at the end of a glow run. Count n plays part[n - 2], so each entry needs both
	/// a ParticleSystem and an AudioSource component.
	/// </summary>
	public GameObject[] part;
	public GameObject[] mode;
	/// <summary>
	/// Loading screen root. Start hides it, and Play shows it once the menu is hidden.
	/// </summary>
	public GameObject loading;
	public GameObject bg;
	/// <summary>
	/// Chooses which glow run and which unlock en performs. Each glow method checks it with
	/// separate ifs, but only one branch can match because the chain never changes count.
	/// </summary>
	private int count = 1;
	public GameObject sele;
	/// <summary>
	/// Progress bar. Update widens its tk2dClippedSprite clip rect to match bar.progress.
	/// </summary>
	public GameObject filling;
	/// <summary>
	/// Handle to the async load of scene 2. It is unset until wait assigns it, so Update reads it
	/// only after isok is true.
	/// </summary>
	public AsyncOperation bar;
	/// <summary>
	/// Set by wait only after bar has been assigned. Until then Update skips the progress bar,
	/// which keeps it from reading an unset bar.
	/// </summary>
	private bool isok;
	/// <summary>
	/// One-based frame index for fadeIn. Start resets it to 1. Frame k is loadingimage[k - 1], and
	/// after frame 36 the index goes back to 1.
	/// </summary>
	private int load;
	private Vector3 posit;
	/// <summary>
	/// Frames that fadeIn turns on one at a time. The code indexes 0 to 35, so the array needs 36
	/// entries.
	/// </summary>
	public GameObject[] loadingimage;
	// Use this for initialization
	void Start () {
		Debug.Log(i);
		load = 1;

		loading.SetActive(false);
		// Clears any global audio pause, so sound plays on this screen even if the pause was still
		// set on arrival.
		AudioListener.pause = false;

		Debug.Log(GameManager.Instance.i_CurrentLevel);

		// Arriving with level 7 or above opens on the second page. Page 0 slides out to x -10 and
		// page 1 in to x 0.5, the same moves next1 makes from i == 1, and i moves on to 2 as there.
		if(GameManager.Instance.i_CurrentLevel>=7)
		{
			i = 2;
			iTween.MoveTo(environmentlevels[0],iTween.Hash("x",-10.0f,"easeType", iTween.EaseType.linear,"time",.1f, "islocal",true));
			iTween.MoveTo(environmentlevels[1],iTween.Hash("x",.5f,"easeType", iTween.EaseType.linear,"time",.2f, "islocal",true));
			next.SetActive(false);
			back.SetActive(true);
		}
		// Each block below follows the same pattern. When LEVEL_n_LOCKED reads false, levels[n -
		// 1] gets its tk2dButton enabled and locked[n - 2] is hidden. For example, a false
		// LEVEL_5_LOCKED enables levels[4] and hides locked[3]. Level 1 has no check and keeps
		// whatever button state the scene gives it.
		if(!PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
		{
			levels[1].GetComponent<tk2dButton>().enabled =true;
			locked[0].SetActive(false);
			Debug.Log("ok");
		}
		if(!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
		{
			levels[2].GetComponent<tk2dButton>().enabled =true;
			locked[1].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
		{
			levels[3].GetComponent<tk2dButton>().enabled =true;
			locked[2].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
		{
			levels[4].GetComponent<tk2dButton>().enabled =true;
			locked[3].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
		{
			levels[5].GetComponent<tk2dButton>().enabled =true;
			locked[4].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
		{
			levels[6].GetComponent<tk2dButton>().enabled =true;
			locked[5].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
		{
			levels[7].GetComponent<tk2dButton>().enabled =true;
			locked[6].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
		{
			levels[8].GetComponent<tk2dButton>().enabled =true;
			locked[7].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
		{
			levels[9].GetComponent<tk2dButton>().enabled =true;
			locked[8].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
		{
			levels[10].GetComponent<tk2dButton>().enabled =true;
			locked[9].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_12_LOCKED"))
		{
			levels[11].GetComponent<tk2dButton>().enabled =true;
			locked[10].SetActive(false);
		}
	}
	
	/// <summary>
	/// Runs every frame. It forces landscape orientation, and once loading has begun it redraws the
	/// progress bar.
	/// </summary>
	void Update()
	{
		// Set on every frame rather than once, so anything that changes the orientation is
		// overridden on the next frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(isok)
		{
			if(bar.isDone)
			{
				// Once the load is done the bar is drawn at full width, whatever the last progress
				// value was.
				filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, 1);
			}
			else
			{
				// The clip width follows progress from 0 to 1. A progress of 0.45 shows the left
				// 45% of the filling sprite, at full height.
				filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, bar.progress, 1);
			}


		}
    }
	/// <summary>
	/// Returns to scene index 0. Both GameManager flags are written before LoadLevel is called:
	/// nextlevel is cleared and backlevel is set.
	/// </summary>
	public void backlevl()
	{ 	
		GameManager.Instance.nextlevel = false;
		GameManager.Instance.backlevel = true;
		Application.LoadLevel(0);
	}
	public void starting()
	{
	}
	/// <summary>
	/// Animates the loading frames by restarting itself. Each run yields, turns on
	/// loadingimage[load - 1], advances load and starts a fresh fadeIn. For example, with load at 3
	/// it activates loadingimage[2] and sets load to 4.
	/// </summary>
	IEnumerator fadeIn() 
	{
				// A zero-second wait still suspends the coroutine, so each frame step happens on a
				// later frame and not within one call.
				yield return new WaitForSeconds(0.0f);
                if(load == 1)
				{
				Debug.Log("njdnfj");
				loadingimage[0].SetActive(true);
                load = 2;
                // Every step starts a new coroutine instead of looping inside this one. Only the
                // newest run does further work, because each older run ends after its single step.
                StartCoroutine(fadeIn () );
				}
                else if(load == 2)
				{
				loadingimage[1].SetActive(true);
                load = 3;
                StartCoroutine(fadeIn () );
				}
                else if(load == 3)
				{
				loadingimage[2].SetActive(true);
                load = 4;
                StartCoroutine(fadeIn () );
				}
                else if(load == 4)
				{
				loadingimage[3].SetActive(true);
                load = 5;
                StartCoroutine(fadeIn () );
				}
                else if(load == 5)
				{
				loadingimage[4].SetActive(true);
                load = 6;
                StartCoroutine(fadeIn () );
				}
                else if(load == 6)
				{
				loadingimage[5].SetActive(true);
                load = 7;
                StartCoroutine(fadeIn () );
				}
                else if(load == 7)
				{
				loadingimage[6].SetActive(true);
                load = 8;
                StartCoroutine(fadeIn () );
				}
                else if(load == 8)
				{
				loadingimage[7].SetActive(true);
                load = 9;
                StartCoroutine(fadeIn () );
				}
                else if(load == 9)
				{
				loadingimage[8].SetActive(true);
                load = 10;
                StartCoroutine(fadeIn () );
				}
                else if(load == 10)
				{
				loadingimage[9].SetActive(true);
                load = 11;
                StartCoroutine(fadeIn () );
				}
                else if(load == 11)
				{
				loadingimage[10].SetActive(true);
                load = 12;
                StartCoroutine(fadeIn () );
				}
                else if(load == 12)
				{
	
				loadingimage[11].SetActive(true);
                load = 13;
                StartCoroutine(fadeIn () );
				}
                else if(load == 13)
				{
				loadingimage[12].SetActive(true);
                load = 14;
                StartCoroutine(fadeIn () );
				}
                else if(load == 14)
				{
				loadingimage[13].SetActive(true);
                load = 15;
                StartCoroutine(fadeIn () );
				}
                else if(load == 15)
				{
				loadingimage[14].SetActive(true);
                load = 16;
                StartCoroutine(fadeIn () );
				}
                else if(load == 16)
				{
				loadingimage[15].SetActive(true);
                load = 17;
                StartCoroutine(fadeIn () );
				}
                else if(load == 17)
				{
				loadingimage[16].SetActive(true);
                load = 18;
                StartCoroutine(fadeIn () );
				}
                else if(load == 18)
				{
				loadingimage[17].SetActive(true);
                load = 19;
                StartCoroutine(fadeIn () );
				}
                else if(load == 19)
				{
				loadingimage[18].SetActive(true);
                load = 20;
                StartCoroutine(fadeIn () );
				}
                else if(load == 20)
				{
				loadingimage[19].SetActive(true);
                load = 21;
                StartCoroutine(fadeIn () );
				}
                else if(load == 21)
				{
				loadingimage[20].SetActive(true);
                load = 22;
                StartCoroutine(fadeIn () );
				}
                else if(load == 22)
				{
				loadingimage[21].SetActive(true);
                load = 23;
                StartCoroutine(fadeIn () );
				}
                else if(load == 23)
				{

				loadingimage[22].SetActive(true);
                load = 24;

                StartCoroutine(fadeIn () );
				}
                else if(load == 24)
				{

	
				loadingimage[23].SetActive(true);
                load = 25;

                StartCoroutine(fadeIn () );
				}
                else if(load == 25)
				{

				loadingimage[24].SetActive(true);
                load = 26;
                StartCoroutine(fadeIn () );
				}
                else if(load == 26)
				{
	
				loadingimage[25].SetActive(true);
                load = 27;
                StartCoroutine(fadeIn () );
				}
                else if(load == 27)
				{
	
				loadingimage[26].SetActive(true);
                load = 28;
                StartCoroutine(fadeIn () );
				}
                else if(load == 28)
				{
	
				loadingimage[27].SetActive(true);
                load = 29;
                StartCoroutine(fadeIn () );
				}
                else if(load == 29)
				{
	
				loadingimage[28].SetActive(true);
                load = 30;
                StartCoroutine(fadeIn () );
				}
                else if(load == 30)
				{
	
				loadingimage[29].SetActive(true);
                load = 31;
                StartCoroutine(fadeIn () );
				}
                else if(load == 31)
				{
				loadingimage[30].SetActive(true);
                load = 32;
                StartCoroutine(fadeIn () );
				}
                else if(load == 32)
				{
				loadingimage[31].SetActive(true);
                load = 33;
                StartCoroutine(fadeIn () );
				}
                else if(load == 33)
				{

	
				loadingimage[32].SetActive(true);
                load = 34;
                StartCoroutine(fadeIn () );
				}
                else if(load == 34)
				{
	
				loadingimage[33].SetActive(true);
                load = 35;
                StartCoroutine(fadeIn () );
				}
                else if(load == 35)
				{
	
				loadingimage[34].SetActive(true);
                load = 36;
                StartCoroutine(fadeIn () );
				}
                else if(load == 36)
				{
	
				loadingimage[35].SetActive(true);
                // After the last frame load wraps to 1 and the cycle goes on. Nothing in this
                // method deactivates a frame, so later passes find all 36 already active.
                load = 1;
                StartCoroutine(fadeIn () );
				}
	}
	/// <summary>
	/// Starts playing levelselect. It hides the pages, arrows, play button and background, shows
	/// the loading screen, and leaves the actual scene load to wait.
	/// </summary>
	public void Play()
	{
		// With a time of 0 both scales apply at once: play1 grows to 1.1 and bg resets to 1.
		iTween.ScaleTo(play1,iTween.Hash("x",1.1f,"y",1.1f,"easeType", iTween.EaseType.easeInOutQuad,"time",0.0f, "islocal",true));
		iTween.ScaleTo(bg,iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.easeInOutQuad,"time",0.0f, "islocal",true));
		GameManager.Instance.i_CurrentLevel = levelselect;
		environmentlevels[0].SetActive(false);
		environmentlevels[1].SetActive(false);
		environmentlevels[2].SetActive(false);
		next.SetActive(false);
		back.SetActive(false);
		loading.SetActive(true);
		// Only the renderer and the button are turned off, so play1 stays active while it is
		// invisible and cannot be pressed.
		play1.GetComponent<MeshRenderer>().enabled =false;
		play1.GetComponent<tk2dButton>().enabled = false;
		bg.SetActive(false);
		// The 0.1 s delay lets the loading screen be active for at least one frame before wait
		// starts the async load and the ad.
		Invoke("wait",0.1f);
	}
	/// <summary>
	/// Records the chosen level. pNum is one-based. For 1 to 12 it shows that level's preview image
	/// and hides the rest. For 14 to 16 it enlarges the matching levels entry and resets the other
	/// three of levels[12..15]. play1 is shown whatever the lock flags say.
	/// </summary>
	public void select(int pNum)
	{
		levelselect = pNum;
		play1.SetActive(true);
		// Only one of these blocks runs, because levelselect holds a single value. For example,
		// pNum 4 activates leveimg[3] and deactivates leveimg 0 to 2 and 4 to 11.
		if(levelselect == 1)
		{
					leveimg[0].SetActive(true);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 2)
		{
					leveimg[1].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 3)
		{
					leveimg[2].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 4)
		{
					leveimg[3].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 5)
		{
					leveimg[4].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 6)
		{
					leveimg[5].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 7)
		{
					leveimg[6].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 8)
		{
					leveimg[7].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 9)
		{
					leveimg[8].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 10)
		{
					leveimg[9].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[10].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 11)
		{
					leveimg[10].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[11].SetActive(false);
		}
		if(levelselect == 12)
		{
					leveimg[11].SetActive(true);
					leveimg[0].SetActive(false);
					leveimg[1].SetActive(false);
					leveimg[2].SetActive(false);
					leveimg[3].SetActive(false);
					leveimg[4].SetActive(false);
					leveimg[5].SetActive(false);
					leveimg[6].SetActive(false);
					leveimg[7].SetActive(false);
					leveimg[8].SetActive(false);
					leveimg[9].SetActive(false);
					leveimg[10].SetActive(false);
		}
		// Selecting 13 stores the value and shows play1 but changes no image or scale.
		if(levelselect == 13)
		{
		}
		if(levelselect == 14)
		{
					// Scales apply instantly. With pNum 14, levels[13] goes to 1.05 and
					// levels[12], levels[14] and levels[15] go back to 1, so only one of the four
					// looks enlarged.
					iTween.ScaleTo(levels[13],iTween.Hash("x",1.05f,"y",1.05f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[12],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[14],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[15],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
		}
		else if(levelselect == 15)
		{
					iTween.ScaleTo(levels[14],iTween.Hash("x",1.05f,"y",1.05f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[12],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[13],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[15],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
		}
		else if(levelselect == 16)
		{
					iTween.ScaleTo(levels[15],iTween.Hash("x",1.05f,"y",1.05f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[12],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[13],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
					iTween.ScaleTo(levels[14],iTween.Hash("x",1f,"y",1f,"easeType", iTween.EaseType.linear,"time",0.0f, "islocal",true));
		}

	}
	/// <summary>
	/// Called through Invoke from Play. It writes the level again in case select, next1 or back1
	/// changed levelselect during the 0.1 s delay, then starts loading scene index 2.
	/// </summary>
	private void wait()
	{
					GameManager.Instance.i_CurrentLevel = levelselect;
					Debug.Log(GameManager.Instance.i_CurrentLevel);
					
					// Assigned before isok is set, so Update's first read of bar always finds a
					// live AsyncOperation.
					bar=Application.LoadLevelAsync(2);

					isok = true;
					// The interstitial is requested after the load has begun, so the load can run
					// while the ad is up.
					TsAdsManager.ShowAdmobInterstitial();
	}
	/// <summary>
	/// i is the paging cursor. From 1 this slides to the second page. From 2 to 11 it hides
	/// levels[i - 1] and shows levels[i], with play1 shown only if that level's flag is clear. From
	/// 11, i wraps to 0, and the next call from 0 only resets i, level and levelselect to 1 without
	/// moving any page.
	/// </summary>
	public void next1()
	{
		Debug.Log(i);
		if(i == 0)
		{
			i = 1;
			level = 1;
			levelselect = 1;
		}
		else if(i == 1)
		{
			i = 2;
			back.SetActive(true);
			next.SetActive(false);
			 			// Page 0 leaves to x -10 over 0.1 s while page 1 arrives at x 0.5 over 0.2
			 			// s. Only the arrows change otherwise; no level object is swapped here.
			 			iTween.MoveTo(environmentlevels[0],iTween.Hash("x",-10.0f,"easeType", iTween.EaseType.linear,"time",.1f, "islocal",true));
			iTween.MoveTo(environmentlevels[1],iTween.Hash("x",.5f,"easeType", iTween.EaseType.linear,"time",.2f, "islocal",true));
			a++;
		}
		else if(i == 2)
		{
			// Each numbered step swaps the level objects: it hides levels[i - 1] and shows
			// levels[i], then updates the cursor. For example, from i 2 it hides levels[1], shows
			// levels[2] and sets i, level and levelselect to 3.
			i = 3;
			level = 3;
			levelselect = 3;
			levels[1].SetActive(false);
			levels[2].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 3)
		{
			i = 4;
			level = 4;
			levelselect = 4;
			levels[2].SetActive(false);
			levels[3].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 4)
		{
			level = 5;
			i = 5;
			levelselect = 5;
			levels[3].SetActive(false);
			levels[4].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 5)
		{
			level = 6;
			i = 6;
			levelselect = 6;
			levels[4].SetActive(false);
			levels[5].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 6)
		{
			level = 7;
			i = 7;
			levelselect = 7;
			levels[5].SetActive(false);
			levels[6].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 7)
		{
			level = 8;
			i = 8;
			levelselect = 8;
			levels[6].SetActive(false);
			levels[7].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 8)
		{
			level = 9;
			i = 9;
			levelselect = 9;
			levels[7].SetActive(false);
			levels[8].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
			a++;
		}
		else if(i == 9)
		{
			level = 10;
			i = 10;
			levelselect = 10;
			levels[8].SetActive(false);
			levels[9].SetActive(true);
			// From here on the flag test is written the other way round, but the outcome is the
			// same as above: a locked level hides play1 and an unlocked one shows it.
			if(PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
			{
			play1.SetActive(false);
			}
			else{
				play1.SetActive(true);
			}
			a++;
		}
		else if(i == 10)
		{
			level = 11;
			i = 11;
			levelselect = 11;
			levels[9].SetActive(false);
			levels[10].SetActive(true);
			if(PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
			{
			play1.SetActive(false);
			}
			else{
				play1.SetActive(true);
			}
			a++;
		}
		else if(i == 11)
		{
			level = 12;
			// i is set to 0 instead of 12, while level and levelselect become 12. back1 relies on
			// level to step back from this state.
			i = 0;
			levelselect = 12;
			levels[10].SetActive(false);
			levels[11].SetActive(true);
			if(PlayerPrefsX.GetBool("LEVEL_12_LOCKED"))
			{
			play1.SetActive(false);
			}
			else{
				play1.SetActive(true);
			}
			a++;
		}
	}
	/// <summary>
	/// Reactivates both arrows at once. stop1 and stop2 below each reactivate only one of them.
	/// </summary>
	public void stop()
	{
		next.SetActive(true);
		back.SetActive(true);
	}
	public void stop1()
	{
		next.SetActive(true);
	}
	public void stop2()
	{
		back.SetActive(true);
	}
	/// <summary>
	/// This mirrors next1 one step backwards. The 12 branch tests level, not i, so it runs whatever
	/// i holds once level is 12. From 2 it slides back to the first page and swaps the arrows.
	/// </summary>
	public void back1()
	{
		// These two branches only write level and leave the page, the level objects and play1 as
		// they are.
		if(i == 14)
		{
			level = 14;
		}
		else if(i == 13)
		{
			level = 13;
		}
		else if(level == 12)
		{
			level = 11;
			i = 11;
			levelselect = 11;
			levels[11].SetActive(false);
			levels[10].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 11)
		{
			level = 10;
			i = 10;
			levelselect = 10;
			levels[10].SetActive(false);
			levels[9].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 10)
		{
			level = 9;
			i = 9;
			levelselect = 9;
			levels[9].SetActive(false);
			levels[8].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 9)
		{
			level = 8;
			i = 8;
			levelselect = 8;
			levels[8].SetActive(false);
			levels[7].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 8)
		{
			level = 7;
			i = 7;
			levelselect = 7;
			levels[7].SetActive(false);
			levels[6].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 7)
		{
			i = 6;
			level = 6;
			levelselect = 6;
			levels[6].SetActive(false);
			levels[5].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 6)
		{
			i = 5;
			level = 5;
			levelselect = 5;
			// The counters drop to 5 in every case. The level objects and play1 change only when
			// GameManager.Instance.environment is 1; otherwise levels[5] stays shown while i reads
			// 5.
			if(GameManager.Instance.environment == 1)
			{
				levels[5].SetActive(false);
				levels[4].SetActive(true);
				if(!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
				{
				play1.SetActive(true);
				}
				else{
					play1.SetActive(false);
				}
			}
		}
		else if(i == 5)
		{
			i = 4;
			level = 4;
			levelselect = 4;
			levels[4].SetActive(false);
			levels[3].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 4)
		{
			i = 3;
			level = 3;
			levelselect = 3;
			levels[3].SetActive(false);
			levels[2].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 3)
		{
			i = 2;
			level = 2;
			levelselect = 2;
			levels[2].SetActive(false);
			levels[1].SetActive(true);
			if(!PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
			{
			play1.SetActive(true);
			}
			else{
				play1.SetActive(false);
			}
		}
		else if(i == 2)
		{
			i = 1;
			Debug.Log("00");
			next.SetActive(true);
			back.SetActive(false);

			 			// This reverses next1's slide: page 1 leaves to x -10 over 0.1 s and page
			 			// 0 returns to x 0.5 over 0.2 s. The arrows flip back so that only next is
			 			// active.
			 			iTween.MoveTo(environmentlevels[1],iTween.Hash("x",-10.0f,"easeType", iTween.EaseType.linear,"time",.1f, "islocal",true));
			iTween.MoveTo(environmentlevels[0],iTween.Hash("x",.5f,"easeType", iTween.EaseType.linear,"time",.2f, "islocal",true));
		}
		else if(i == 1)
		{
		}
	}
	/// <summary>
	/// Disables the tk2dButton on both arrows. backfalse does the same, and nexttrue below enables
	/// both again.
	/// </summary>
	public void nextfalse()
	{
		back.GetComponent<tk2dButton>().enabled = false;
		next.GetComponent<tk2dButton>().enabled = false;
	}

	public void backfalse()
	{
		next.GetComponent<tk2dButton>().enabled = false;		back.GetComponent<tk2dButton>().enabled = false;
	}
	public void nexttrue()
	{
		next.GetComponent<tk2dButton>().enabled = true;
		back.GetComponent<tk2dButton>().enabled = true;
	}
	public void backtrue()
	{
	}
	/// <summary>
	/// First step of the unlock animation. It swaps the first glow frame of count's run for the
	/// second and schedules glow1 for 0.5 s later. For count 2 it hides Glow[0], shows Glow[1] and
	/// queues glow1.
	/// </summary>
	public void glow()
	{
		if(count ==2)
		{
			Glow[0].SetActive(false);
			Glow[1].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==3)
		{
			Glow[5].SetActive(false);
			Glow[6].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==4)
		{
			Glow[9].SetActive(false);
			Glow[10].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==5)
		{
			Glow[14].SetActive(false);
			Glow[15].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==6)
		{
			Glow[18].SetActive(false);
			Glow[19].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==7)
		{
			Glow[23].SetActive(false);
			Glow[24].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==8)
		{
			Glow[27].SetActive(false);
			Glow[28].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==9)
		{
			Glow[32].SetActive(false);
			Glow[33].SetActive(true);
			Invoke("glow1",0.5f);
		}
		if(count ==10)
		{
			Glow[36].SetActive(false);
			Glow[37].SetActive(true);
			Invoke("glow1",0.5f);
		}
	}
	/// <summary>
	/// Second step: it moves count's run one frame on and queues glow2 0.5 s later. For count 4 it
	/// hides Glow[10] and shows Glow[11].
	/// </summary>
	public void glow1()
	{
		if(count ==2)
		{
			Glow[1].SetActive(false);
			Glow[2].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==3)
		{
			Glow[6].SetActive(false);
			Glow[7].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==4)
		{
			Glow[10].SetActive(false);
			Glow[11].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==5)
		{
			Glow[15].SetActive(false);
			Glow[16].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==6)
		{
			Glow[19].SetActive(false);
			Glow[20].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==7)
		{
			Glow[24].SetActive(false);
			Glow[25].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==8)
		{
			Glow[28].SetActive(false);
			Glow[29].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==9)
		{
			Glow[33].SetActive(false);
			Glow[34].SetActive(true);
			Invoke("glow2",0.5f);
		}
				if(count ==10)
		{
			Glow[37].SetActive(false);
			Glow[38].SetActive(true);
			Invoke("glow2",0.5f);
		}
	}
		/// <summary>
		/// Third step. Even counts advance a frame and queue glow3. Odd counts reach their last
		/// frame here, play part[count - 2] and queue en 2 s later. For count 3 it hides Glow[7],
		/// shows Glow[8], plays part[1] and queues en.
		/// </summary>
		public void glow2()
	{
		if(count ==2)
		{
			Glow[2].SetActive(false);
			Glow[3].SetActive(true);
			Invoke("glow3",0.5f);
		}
		if(count ==3)
		{
			Glow[7].SetActive(false);
			Glow[8].SetActive(true);
			part[1].GetComponent<ParticleSystem>().Play();
			part[1].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==4)
		{
			Glow[11].SetActive(false);
			Glow[12].SetActive(true);
			Invoke("glow3",0.5f);
		}
		if(count ==5)
		{
			Glow[16].SetActive(false);
			Glow[17].SetActive(true);
			part[3].GetComponent<ParticleSystem>().Play();
			part[3].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==6)
		{
			Glow[20].SetActive(false);
			Glow[21].SetActive(true);
			Invoke("glow3",0.5f);
		}
		if(count ==7)
		{
			Glow[25].SetActive(false);
			Glow[26].SetActive(true);
			part[5].GetComponent<ParticleSystem>().Play();
			part[5].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==8)
		{
			Glow[29].SetActive(false);
			Glow[30].SetActive(true);
			Invoke("glow3",0.5f);
		}
		if(count ==9)
		{
			Glow[34].SetActive(false);
			Glow[35].SetActive(true);
			part[7].GetComponent<ParticleSystem>().Play();
			part[7].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==10)
		{
			Glow[38].SetActive(false);
			Glow[39].SetActive(true);
			Invoke("glow3",0.5f);
		}
	}
	/// <summary>
	/// Last step, for even counts only. It shows the final frame, plays part[count - 2] and queues
	/// en 2 s later. For count 2 it moves from Glow[3] to Glow[4] and plays part[0].
	/// </summary>
	public void glow3()
		{
		if(count ==2)
		{
			Glow[3].SetActive(false);
			Glow[4].SetActive(true);
			part[0].GetComponent<ParticleSystem>().Play();
part[0].GetComponent<AudioSource>().Play();
Invoke("en",2f);
		}
		if(count ==4)
		{
			Glow[12].SetActive(false);
			Glow[13].SetActive(true);
			part[2].GetComponent<ParticleSystem>().Play();
			part[2].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==6)
		{
			Glow[21].SetActive(false);
			Glow[22].SetActive(true);
			part[4].GetComponent<ParticleSystem>().Play();
			part[4].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==8)
		{
			Glow[30].SetActive(false);
			Glow[31].SetActive(true);
			part[6].GetComponent<ParticleSystem>().Play();
			part[6].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
		if(count ==10)
		{
			Glow[39].SetActive(false);
			Glow[40].SetActive(true);
			part[8].GetComponent<ParticleSystem>().Play();
			part[8].GetComponent<AudioSource>().Play();
			Invoke("en",2f);
		}
	}
	/// <summary>
	/// Ends the unlock animation for count n. It hides locked[n - 2], enables the tk2dButton and
	/// ScaleBtnEffect on levels[n - 1], and sets i and level to n. It does not touch levelselect or
	/// any PlayerPrefsX flag. For count 3 it hides locked[1], enables levels[2] and sets i and
	/// level to 3.
	/// </summary>
	public void en()
	{
		if(count == 2)
		{
			locked[0].SetActive(false);
			levels[1].GetComponent<tk2dButton>().enabled = true;
			levels[1].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 2;
			level = 2;
		}
		if(count == 3)
		{
			locked[1].SetActive(false);
				levels[2].GetComponent<tk2dButton>().enabled = true;
			levels[2].GetComponent<ScaleBtnEffect>().enabled =true;
			i=3;
			level = 3;
		}
		if(count == 4)
		{
			locked[2].SetActive(false);
		levels[3].GetComponent<tk2dButton>().enabled = true;
			levels[3].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 4;
			level = 4;

		}
		if(count == 5)
		{
			locked[3].SetActive(false);
		levels[4].GetComponent<tk2dButton>().enabled = true;
			levels[4].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 5;
			level = 5;
		}
		if(count == 6)
		{
			locked[4].SetActive(false);
		levels[5].GetComponent<tk2dButton>().enabled = true;
			levels[5].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 6;
			level = 6;
		}
		if(count == 7)
		{
			locked[5].SetActive(false);
		levels[6].GetComponent<tk2dButton>().enabled = true;
			levels[6].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 7;
			level = 7;
		}
		if(count == 8)
		{
			locked[6].SetActive(false);
		levels[7].GetComponent<tk2dButton>().enabled = true;
			levels[7].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 8;
			level = 8;
		}
		if(count == 9)
		{
			locked[7].SetActive(false);
		levels[8].GetComponent<tk2dButton>().enabled = true;
			levels[8].GetComponent<ScaleBtnEffect>().enabled =true;
			i=9;
			level = 9;
		}
		if(count == 10)
		{
			locked[8].SetActive(false);
		levels[9].GetComponent<tk2dButton>().enabled = true;
			levels[9].GetComponent<ScaleBtnEffect>().enabled =true;
			i = 10;
			level = 10;
		}
	}
}
