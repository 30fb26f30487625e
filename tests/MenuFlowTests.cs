/*
 * Drives the menu and level scenes end to end: scenes are registered with Engine by index, loaded
 * through Application.LoadLevel and given a frame before their scripts are looked up. The tests
 * walk the mode tiles, environment unlocking, level list paging, name entry, the map boat, music
 * persistence, and GameController's reset, pause, dialogs and level unlocking. Many expectations
 * read and write PlayerPrefs and PlayerPrefsX keys such as Dollars, environment and
 * LEVEL_n_LOCKED. Prefs a test writes beforehand decide what the scripts see when they start.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using SWS;
using Xunit;

public class MenuFlowTests : Play
{
	static modeselection LoadMenu ()
	{
		// Scene 0 is built by Scenes.Menu. One frame after the load lets the menu's scripts set up
		// before the modeselection is found.
		Engine.RegisterScene (0, Scenes.Menu);
		Application.LoadLevel (0);
		Engine.Frame ();
		return UnityEngine.Object.FindObjectOfType<modeselection> ();
	}

	/// <summary>The menu with the car picked: the level panel and its level list are open.</summary>
	static modeselection OpenLevelPanel ()
	{
		modeselection menu = LoadMenu ();
		// modes (3) picks the car, the tile whose level list these tests use.
		menu.modes (3);
		Press ("SelectVehicle");
		Engine.Frame ();
		return menu;
	}

	static GameController LoadLevel ()
	{
		Engine.RegisterScene (2, Scenes.BusRoute);
		Application.LoadLevel (2);
		Engine.Frame ();
		return UnityEngine.Object.FindObjectOfType<GameController> ();
	}

	static void Press (string name) => GameObject.Find (name).GetComponent<tk2dButton> ().Press ();

	/// <summary>
	/// A loading bar's progress is read as the width of the clipped sprite's rect, from 0 to 1.
	/// </summary>
	static float Width (GameObject bar) => bar.GetComponent<tk2dClippedSprite> ().ClipRect.width;

	/// <summary>
	/// Rounded to three places so that animated page offsets compare exactly.
	/// </summary>
	static float X (GameObject go) => (float)Math.Round (go.transform.localPosition.x, 3);

	static bool Locked (int n) => PlayerPrefsX.GetBool ("LEVEL_" + n + "_LOCKED");

	[Theory]
	[InlineData (1, "BikeMode")]
	[InlineData (2, "CycleMode")]
	[InlineData (3, "CarMode")]
	[InlineData (4, "TukTukMode")]
	public void ModeTileIsPickedAndOpensItsLevelList (int n, string tile)
	{
		// With 1500 dollars the coin text shows $1500. With mode2 set, only the second of the
		// three lockable tiles has its button enabled and its lock hidden.
		PlayerPrefs.SetInt ("Dollars", 1500);
		PlayerPrefs.SetInt ("mode2", 1);
		modeselection menu = LoadMenu ();
		Assert.Equal ("$1500", menu.coin.text);
		Assert.Equal (new[] { false, true, false }, menu.modelevel.Select (m => m.GetComponent<tk2dButton> ().enabled));
		Assert.Equal (new[] { true, false, true }, menu.loc.Select (l => l.activeSelf));
		GameObject[] tiles = new[] { "BikeMode", "CycleMode", "CarMode", "TukTukMode" }.Select (GameObject.Find).ToArray ();

		// Picking tile n sets GM.mode to n and GM.carsno to n - 1 and enlarges only that tile, to
		// 1.05. SelectVehicle then hides the first panel, shows the level panel with only
		// environment list n - 1 open, and resets every tile to scale 1.
		menu.modes (n);
		Assert.Equal ((n, n - 1), (GM.mode, GM.carsno));
		Assert.True (menu.msele.activeSelf);
		Assert.Equal (new[] { tile }, tiles.Where (t => Math.Round (t.transform.localScale.x, 3) == 1.05).Select (t => t.name));
		Press ("SelectVehicle");
		Assert.False (menu.mode [0].activeSelf);
		Assert.True (menu.mode [2].activeSelf);
		Assert.Equal (new[] { n - 1 }, Enumerable.Range (0, 4).Where (k => menu.environmentlevels [k].activeSelf));
		Assert.All (tiles, t => Assert.Equal (1f, t.transform.localScale.x));
	}

	[Theory]
	[InlineData (1, 25)]
	[InlineData (2, 26)]
	[InlineData (3, 27)]
	public void BikeLoadsTheEnvironmentsLevelBehindTheLoadingBar (int environment, int level)
	{
		// Environments 1 and 2 are unlocked so all three environments can be chosen.
		PlayerPrefs.SetInt ("environment1", 1);
		PlayerPrefs.SetInt ("environment2", 1);
		Engine.RegisterScene (3, () => Scenes.Make ("BikeLevel"));
		modeselection menu = LoadMenu ();
		menu.modes (1);
		Press ("SelectVehicle");
		Engine.Frame ();
		// The bike's environments map to level 24 + environment, so levels 25 to 27.
		menu.environmentselection (environment);
		Assert.Equal (environment, GM.environment);
		Press ("SelectEnvironment");
		Assert.Equal (level, GM.i_CurrentLevel);
		Assert.True (menu.loadig.activeSelf);
		Assert.False (menu.mode [0].activeSelf);
		// Three frames into the load, the bar is at 0.6 and scene 0 is still loaded. The fourth
		// frame loads scene 3.
		Engine.Frames (3);
		Assert.Equal (0, Engine.loadedScene);
		Assert.Equal (0.6f, Width (menu.filling), 3);
		Engine.Frame ();
		Assert.Equal (3, Engine.loadedScene);
		Assert.True (GameObject.Find ("BikeLevel"));
	}

	[Theory]
	[InlineData (2, 1000, "environment1")]
	[InlineData (3, 3000, "environment2")]
	public void UnlockBuysALockedEnvironment (int environment, int price, string key)
	{
		// The player starts with the price plus 500. Environment 2 costs 1000 and sets
		// environment1; environment 3 costs 3000 and sets environment2. After buying, 500 remain,
		// the environment is selected and the coin text updates on the next frame.
		PlayerPrefs.SetInt ("Dollars", price + 500);
		modeselection menu = OpenLevelPanel ();
		menu.environmentselection (environment);
		Assert.True (menu.unlock.activeSelf);
		Assert.False (menu.msele1.activeSelf);
		Assert.Equal (0, GM.environment);
		menu.unloc ();
		Assert.Equal (500, PlayerPrefs.GetInt ("Dollars"));
		Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.Equal (environment, GM.environment);
		Assert.False (menu.unlock.activeSelf);
		Engine.Frame ();
		Assert.Equal ("$500", menu.coin.text);
	}

	[Fact]
	public void UnlockWithTooFewDollarsShowsNotEnoughForASecond ()
	{
		// 900 falls short of the 1000 that environment 2 costs. The not-enough message shows for
		// exactly one second, and nothing is bought or selected.
		PlayerPrefs.SetInt ("Dollars", 900);
		modeselection menu = OpenLevelPanel ();
		menu.environmentselection (2);
		menu.unloc ();
		Assert.True (menu.notenough.activeSelf);
		Engine.Run (0.9f);
		Assert.True (menu.notenough.activeSelf);
		Engine.Run (0.1f);
		Assert.False (menu.notenough.activeSelf);
		Assert.Equal (900, PlayerPrefs.GetInt ("Dollars"));
		Assert.Equal (0, PlayerPrefs.GetInt ("environment1"));
		Assert.Equal (0, GM.environment);
		Assert.True (menu.unlock.activeSelf);
	}

	[Fact]
	public void LevelListOpensTheUnlockedLevelsAndPlaysTheChosenOne ()
	{
		Engine.RegisterScene (2, () => Scenes.Make ("Level"));
		// GM is read first so that its first-run lock setup happens before the test writes its own
		// locks.
		_ = GM;
		// Even levels 2 to 12 are unlocked. For exactly those levels, levels[n - 1] has its button
		// enabled and locked[n - 2] is hidden.
		for (int n = 2; n <= 12; n += 2) PlayerPrefsX.SetBool ("LEVEL_" + n + "_LOCKED", false);
		modeselection menu = OpenLevelPanel ();
		levelselection list = menu.mode [2].GetComponent<levelselection> ();
		for (int n = 2; n <= 12; n++) {
			Assert.Equal (n % 2 == 0, list.levels [n - 1].GetComponent<tk2dButton> ().enabled);
			Assert.Equal (n % 2 == 1, list.locked [n - 2].activeSelf);
		}
		menu.environmentselection (1);
		Press ("SelectEnvironment");
		Assert.True (list.enabled);
		Assert.False (menu.mode [1].activeSelf);

		// Selecting level 4 shows only leveimg[3]. Play sets GM.i_CurrentLevel to 4, hides the
		// pages, shows the loading panel and disables the Play button.
		list.select (4);
		Assert.Equal (4, list.levelselect);
		Assert.True (list.play1.activeSelf);
		Assert.Equal (new[] { 3 }, Enumerable.Range (0, 12).Where (k => list.leveimg [k].activeSelf));
		Press ("Play");
		Assert.Equal (4, GM.i_CurrentLevel);
		Assert.All (list.environmentlevels, p => Assert.False (p.activeSelf));
		Assert.True (list.loading.activeSelf);
		Assert.False (list.play1.GetComponent<tk2dButton> ().enabled);
		// At 0.1 s scene 0 is still loaded. The next frame shows the bar at 0.3, and two frames
		// after that scene 2 is loaded.
		Engine.Run (0.1f);
		Assert.Equal (0, Engine.loadedScene);
		Engine.Frame ();
		Assert.Equal (0.3f, Width (list.filling), 3);
		Engine.Frames (2);
		Assert.Equal (2, Engine.loadedScene);
	}

	[Fact]
	public void LevelListPagesAndGoesBackToTheMenu ()
	{
		levelselection list = OpenLevelPanel ().mode [2].GetComponent<levelselection> ();
		GameObject[] pages = list.environmentlevels;
		// Paging slides the lists in 0.2 s. Next moves page 0 to x -10 and page 1 to 0.5 and swaps
		// which arrow shows; back reverses both.
		Press ("NextPage");
		Engine.Run (0.2f);
		Assert.Equal ((-10f, 0.5f), (X (pages [0]), X (pages [1])));
		Assert.Equal ((false, true), (list.next.activeSelf, list.back.activeSelf));
		Press ("BackPage");
		Engine.Run (0.2f);
		Assert.Equal ((0.5f, -10f), (X (pages [0]), X (pages [1])));
		Assert.Equal ((true, false), (list.next.activeSelf, list.back.activeSelf));

		// On the second page the cursor steps one level at a time, past 8 and back.
		for (int k = 0; k < 8; k++) list.next1 ();
		// Eight steps forward leave levels[8] active and levels[7] hidden. Two steps back leave
		// levels[6] active.
		Assert.True (list.levels [8].activeSelf);
		Assert.False (list.levels [7].activeSelf);
		list.back1 ();
		list.back1 ();
		Assert.True (list.levels [6].activeSelf);
		Assert.False (list.levels [7].activeSelf || list.levels [8].activeSelf);

		// backlevl sets GM.backlevel, clears GM.nextlevel, destroys the list's object and loads
		// scene 0.
		GM.nextlevel = true;
		list.backlevl ();
		Assert.True (GM.backlevel);
		Assert.False (GM.nextlevel);
		Assert.False (list);
		Assert.Equal (0, Engine.loadedScene);
	}

	static textfield NameEntry (string typed)
	{
		// Scenes 0 and 2 each build a single named object. The form's ok button sends Play and its
		// menu button sends menu to the textfield.
		Engine.RegisterScene (0, () => Scenes.Make ("MenuScene"));
		Engine.RegisterScene (2, () => Scenes.Make ("Level"));
		GameObject form = Scenes.Make ("NameForm");
		textfield entry = form.AddComponent<textfield> ();
		entry.name = Scenes.Make ("NameField", form).AddComponent<InputField> ();
		entry.name.text = typed;
		entry.text1 = Scenes.Make ("Prompt", form);
		entry.text1.AddComponent<Text> ().color = Color.black;
		entry.okbutton = Scenes.Button ("ok", form, form, "Play");
		Scenes.Button ("MenuBtn", form, form, "menu");
		Engine.Frame ();
		return entry;
	}

	[Fact]
	public void NameEntrySavesTheNameAndStartsTheGame ()
	{
		// A non-empty name is stored as USER_NAME, GM.playername is set, and scene 2 loads, which
		// destroys the form.
		textfield entry = NameEntry ("Ali");
		Press ("ok");
		Assert.Equal ("Ali", PlayerPrefs.GetString ("USER_NAME"));
		Assert.True (GM.playername);
		Assert.Equal (2, Engine.loadedScene);
		Assert.False (entry);
	}

	[Fact]
	public void EmptyNameTurnsThePromptRedForFiveSeconds ()
	{
		// An empty name turns the prompt red for five seconds, then black again.
		// Engine.loadedScene stays -1, no name is stored, and the menu button still loads scene 0.
		Text prompt = NameEntry ("").text1.GetComponent<Text> ();
		Press ("ok");
		Assert.Equal (Color.red, prompt.color);
		Engine.Run (4.9f);
		Assert.Equal (Color.red, prompt.color);
		Engine.Run (0.1f);
		Assert.Equal (Color.black, prompt.color);
		Assert.Equal (-1, Engine.loadedScene);
		Assert.False (PlayerPrefs.HasKey ("USER_NAME"));
		Assert.False (GM.playername);
		Press ("MenuBtn");
		Assert.Equal (0, Engine.loadedScene);
	}

	// The boat passes every waypoint; only the current level's event acts.
	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	[InlineData (6)]
	[InlineData (7)]
	[InlineData (8)]
	[InlineData (9)]
	[InlineData (10)]
	[InlineData (11)]
	[InlineData (12)]
	public void LevelMapStopsTheBoatAtTheCurrentLevel (int level)
	{
		_ = GM;
		// For level L, levels 2 to L are unlocked and GM.i_CurrentLevel is L.
		for (int n = 2; n <= level; n++) PlayerPrefsX.SetBool ("LEVEL_" + n + "_LOCKED", false);
		GM.i_CurrentLevel = level;
		GameObject boat = Scenes.Make ("Boat");
		splineMove path = boat.AddComponent<splineMove> ();
		boatmove map = Scenes.Make ("Map").AddComponent<boatmove> ();
		map.boat = boat;
		// Twelve map buttons for levels 2 to 13, each with its scale effect off, plus eleven lock
		// markers.
		map.levels = Enumerable.Range (2, 12).Select (n => {
			GameObject button = Scenes.Button ("MapLevel" + n, null, null, "", true, false);
			button.AddComponent<ScaleBtnEffect> ().enabled = false;
			return button;
		}).ToArray ();
		map.locked = Scenes.Many ("MapLock", 11);
		Engine.Frame ();
		// All eleven waypoint messages are sent. For level L, the test expects the boat paused
		// only when L >= 2, buttons 0 to L - 2 enabled, only button L - 2 pulsing and enlarged,
		// and locks shown from L - 1 on. The last button is enabled whenever L >= 2.
		foreach (string stop in new[] { "second", "third", "four", "five", "six", "eight", "nine", "ten", "elaven", "thirteen", "fiveteen" })
			map.gameObject.SendMessage (stop);
		Engine.Run (0.25f);
		Assert.Equal (level >= 2, path.paused);
		for (int k = 0; k <= 10; k++) {
			Assert.Equal (k <= level - 2, map.levels [k].GetComponent<tk2dButton> ().enabled);
			Assert.Equal (k == level - 2, map.levels [k].GetComponent<ScaleBtnEffect> ().enabled);
			Assert.Equal (k > level - 2, map.locked [k].activeSelf);
		}
		Assert.Equal (level >= 2, map.levels [11].GetComponent<tk2dButton> ().enabled);
		if (level >= 2) Assert.True (map.levels [level - 2].transform.localScale.x > 1.01f);
	}

	[Fact]
	public void BackgroundMusicIsKeptAndTheNextScenesCopyRemovesItself ()
	{
		BgSoundController copy = null;
		// Each load of scene 0 creates a new music object. After the second load's frame, the new
		// copy is destroyed and the first one remains as Instance.
		Engine.RegisterScene (0, () => copy = Scenes.Make ("Music").AddComponent<BgSoundController> ());
		Application.LoadLevel (0);
		Engine.Frame ();
		BgSoundController first = copy;
		Application.LoadLevel (0);
		Assert.True (first);
		Assert.NotSame (first, copy);
		Engine.Frame ();
		Assert.True (first);
		Assert.False (copy.gameObject);
		Assert.Same (first, BgSoundController.Instance);
	}

	[Fact]
	public void LevelStartResetsTheStateAndPauseHoldsTheCountdown ()
	{
		(GM.mode, GM.carsno, GM.environment, GM.i_CurrentLevel) = (3, 2, 1, 1);
		(GM.count, GM.i, GM.point, GM.enemy, GM.check1) = (4, 3, 2, 2, 1);
		// Every flag is first set to the opposite of its reset value so the load has to reset it.
		// Mode, vehicle, environment and level survive the load.
		GM.enemy3 = GM.gamewin = GM.gameover = GM.time = GM.pause = GM.fuelend = GM.pincodeaccept = true;
		(GM.fuelamount, GM.parkingbar, GM.amountcount, GM.f_Seconds) = (0.1f, 0.5f, 3, 0);
		Time.timeScale = 0;
		AudioListener.pause = true;
		GameController game = LoadLevel ();
		Assert.Equal ((3, 2, 1, 1), (GM.mode, GM.carsno, GM.environment, GM.i_CurrentLevel));
		Assert.Equal ((1, 1, 0, 0, 0), (GM.count, GM.i, GM.point, GM.enemy, GM.check1));
		Assert.False (GM.enemy3 || GM.gamewin || GM.gameover || GM.time || GM.pause || GM.fuelend || GM.pincodeaccept);
		Assert.Equal ((1f, 0f, 0), (GM.fuelamount, GM.parkingbar, GM.amountcount));
		Assert.True (GM.b_IsTimeEnable);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);
		// The countdown starts at 120 and shows whole seconds with the fraction dropped: 118.5
		// after 1.5 s shows as 118.
		Assert.Equal ("120", game.timerText.text);
		Engine.Run (1.5f);
		Assert.Equal ("118", game.timerText.text);

		// Pause sets timeScale to 0 and freezes GM.f_Seconds. Resume restores 1, so one second
		// later 117.5 shows as 117.
		Press ("PauseBtn");
		Assert.True (GM.pause);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (game.pauseDialog.activeSelf);
		float left = GM.f_Seconds;
		Engine.Run (2f);
		Assert.Equal (left, GM.f_Seconds);
		Press ("resume");
		Assert.False (GM.pause);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (game.pauseDialog.activeSelf);
		Engine.Run (1f);
		Assert.Equal ("117", game.timerText.text);
	}

	[Theory]
	[InlineData ("ShowLevelCompleteDialog", "LevelCompleteDialog", true, false, false)]
	[InlineData ("ShowGameOverDialog", "GameOverDialog", false, true, false)]
	[InlineData ("ShowLevelOverDialog", "LevelOverDialog", false, true, false)]
	[InlineData ("ShowTimeOver", "TimeOverDialog", false, false, true)]
	public void EachDialogSetsItsFlagAndStopsTheCountdown (string show, string dialog, bool gamewin, bool gameover, bool time)
	{
		GameController game = LoadLevel ();
		// Each show message opens only its own dialog, sets only its own flag and stops the
		// countdown.
		game.gameObject.SendMessage (show);
		float left = GM.f_Seconds;
		Engine.Run (1f);
		Assert.Equal (left, GM.f_Seconds);
		Assert.False (GM.b_IsTimeEnable);
		Assert.Equal ((gamewin, gameover, time), (GM.gamewin, GM.gameover, GM.time));
		GameObject[] dialogs = { game.levelCompleteDialog, game.gameOverDialog, game.levelOverDialog, game.timeOverDialog, game.pauseDialog };
		Assert.Equal (new[] { dialog }, dialogs.Where (d => d.activeSelf).Select (d => d.name));
	}

	[Theory]
	[InlineData (6)]
	[InlineData (11)]
	[InlineData (12)]
	public void LevelCompleteOpensTheNextLevelUpTo12Once (int level)
	{
		GM.i_CurrentLevel = level;
		GameController game = LoadLevel ();
		game.ShowLevelCompleteDialog ();
		// Completing level L unlocks L + 1, up to level 12. Level 12 unlocks nothing and never
		// writes LEVEL_13. A second completion on the same controller unlocks nothing, even after
		// every level is locked again.
		int[] open = level < 12 ? new[] { level + 1 } : new int[0];
		Assert.Equal (open, Enumerable.Range (2, 11).Where (n => !Locked (n)));
		Assert.False (PlayerPrefs.HasKey ("LEVEL_13_LOCKED"));
		for (int n = 2; n <= 12; n++) PlayerPrefsX.SetBool ("LEVEL_" + n + "_LOCKED", true);
		game.ShowLevelCompleteDialog ();
		Assert.All (Enumerable.Range (2, 11), n => Assert.True (Locked (n)));
	}

	[Fact]
	public void NextAfterLevel7OpensTheVehiclesListOnPage2WithLevel8Open ()
	{
		Engine.RegisterScene (0, Scenes.Menu);
		(GM.mode, GM.carsno, GM.i_CurrentLevel) = (2, 1, 7);
		GameController game = LoadLevel ();
		game.ShowLevelCompleteDialog ();
		// Next from level 7 in mode 2 sets GM.nextlevel and loads the menu. Two frames later the
		// menu shows the level list for environment 1 on page 2, with level 8 unlocked and level 9
		// locked, and the pages still sliding.
		Press ("next");
		Assert.True (GM.nextlevel);
		Assert.Equal (0, Engine.loadedScene);
		Engine.Frames (2);
		modeselection menu = UnityEngine.Object.FindObjectOfType<modeselection> ();
		Assert.False (menu.mode [0].activeSelf);
		Assert.True (menu.mode [2].activeSelf);
		Assert.Equal (new[] { 1 }, Enumerable.Range (0, 4).Where (k => menu.environmentlevels [k].activeSelf));
		levelselection list = menu.mode [2].GetComponent<levelselection> ();
		Assert.True (list.levels [7].GetComponent<tk2dButton> ().enabled);
		Assert.False (list.locked [6].activeSelf);
		Assert.False (list.levels [8].GetComponent<tk2dButton> ().enabled);
		Assert.Equal ((false, true), (list.next.activeSelf, list.back.activeSelf));
		Engine.Run (0.2f);
		Assert.Equal ((-10f, 0.5f), (X (list.environmentlevels [0]), X (list.environmentlevels [1])));
		Press ("BackPage");
		Engine.Run (0.2f);
		Assert.Equal ((0.5f, -10f), (X (list.environmentlevels [0]), X (list.environmentlevels [1])));
		Assert.Equal ((true, false), (list.next.activeSelf, list.back.activeSelf));
	}

	[Fact]
	public void MenuFromThePauseDialogOpensTheFirstPanel ()
	{
		Engine.RegisterScene (0, Scenes.Menu);
		// nextlevel is set so the test can see the menu button clear it.
		GM.nextlevel = true;
		LoadLevel ();
		Press ("PauseBtn");
		Press ("menu");
		// Menu from the pause dialog restores timeScale to 1, sets GM.backlevel and loads scene 0.
		// Once the menu starts, it clears the flag and shows the first panel.
		Assert.Equal (1f, Time.timeScale);
		Assert.True (GM.backlevel);
		Assert.False (GM.nextlevel);
		Assert.Equal (0, Engine.loadedScene);
		Engine.Frames (2);
		modeselection menu = UnityEngine.Object.FindObjectOfType<modeselection> ();
		Assert.False (GM.backlevel);
		Assert.True (menu.mode [0].activeSelf);
		Assert.False (menu.mode [2].activeSelf);
	}

	// GameManager's first-run level locks
	[Fact]
	public void FreshGameStoresLevels2To12Locked ()
	{
		_ = GM;
		// Reading GM with empty prefs stores levels 2 to 12 as locked and writes no key for levels
		// 1 or 13.
		Assert.All (Enumerable.Range (2, 11), n => Assert.True (Locked (n)));
		Assert.False (PlayerPrefs.HasKey ("LEVEL_1_LOCKED"));
		Assert.False (PlayerPrefs.HasKey ("LEVEL_13_LOCKED"));
	}

	[Fact]
	public void ExistingSaveKeepsItsLevelLocks ()
	{
		PlayerPrefsX.SetBool ("LEVEL_2_LOCKED", false);
		PlayerPrefsX.SetBool ("LEVEL_3_LOCKED", true);
		// With these keys already saved, reading GM keeps both values and writes nothing for level
		// 4.
		_ = GM;
		Assert.False (Locked (2));
		Assert.True (Locked (3));
		Assert.False (PlayerPrefs.HasKey ("LEVEL_4_LOCKED"));
	}
}
