/*
 * Builds the two scenes that Program registers with Engine: each method creates plain GameObjects
 * through Make and wires them into the public fields of the game's scripts. Engine runs those
 * scripts' Awake and Start on the next frame. Menu fills modeselection and levelselection, and
 * both get the same three-panel array. BusRoute fills GameController, controloff and Parkingnew,
 * and places the bay that Program moves the bus into.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the start, built in code as the engine would load them from the game's scene
/// files: scene 0, the menu, and scene 2, level 1's bus route. Objects that only hold art are plain
/// placeholder objects.
/// </summary>
public static class Scenes
{
	public static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		// With false, the child keeps its own local position instead of its world position.
		// Objects made without a parent stay at the root, where Engine's scene load destroys them
		// unless they are kept.
		if (parent) go.transform.SetParent (parent.transform, false);
		// An object made inactive here has its scripts skipped by Engine's Initialize, so their
		// Awake and Start wait until something activates it.
		go.SetActive (active);
		return go;
	}

	/// <summary>count placeholders named name0, name1 and so on.</summary>
	public static GameObject[] Many (string name, int count, GameObject parent = null, bool active = true) =>
		Enumerable.Range (0, count).Select (k => Make (name + k, parent, active)).ToArray ();

	/// <summary>A tk2d button that sends message to target when pressed.</summary>
	public static GameObject Button (string name, GameObject parent, GameObject target, string message, bool active = true, bool enabled = true)
	{
		GameObject go = Make (name, parent, active);
		go.AddComponent<MeshRenderer> ();
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		// A disabled button stays in the scene. Program's Buttons summary tells open levels from
		// locked ones by this flag alone.
		button.enabled = enabled;
		return go;
	}

	static GameObject Bar (string name, GameObject parent, bool active = true)
	{
		GameObject go = Make (name, parent, active);
		// The clip rectangle starts 0 wide and 1 high, so the bar shows empty. Program prints this
		// width as the loading fill.
		go.AddComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, 0, 1);
		return go;
	}

	/// <summary>
	/// Scene 0: the vehicle tiles (modeselection), then the environments and the level list
	/// (levelselection) of the level panel, with their padlocks.
	/// </summary>
	public static void Menu ()
	{
		GameObject menu = Make ("Menu");
		modeselection modes = menu.AddComponent<modeselection> ();
		modes.coin = Make ("Coins", menu).AddComponent<tk2dTextMesh> ();
		GameObject vehicles = Make ("VehiclePanel", menu);
		GameObject environments = Make ("EnvironmentPanel", menu, false);
		GameObject levelPanel = Make ("LevelPanel", menu, false);
		// Index 2 is the level panel. Program reads mode[2] to find levelselection and to see
		// whether the panel is shown.
		modes.mode = new[] { vehicles, environments, levelPanel };
		foreach (string tile in new[] { "BikeMode", "CycleMode", "CarMode", "TukTukMode" }) Make (tile, vehicles);
		modes.msele = Button ("SelectVehicle", vehicles, menu, "sele1", false);
		modes.modelevel = Enumerable.Range (0, 3).Select (k => Button ("ModeLevel" + k, vehicles, menu, "", true, false)).ToArray ();
		modes.loc = Many ("ModeLock", 3, vehicles);
		modes.envir = Many ("Envir", 3, environments);
		// There are four groups, one for each vehicle tile made below. Program reads index 2, the
		// car's group, after CarMode is chosen.
		modes.environmentlevels = Many ("VehicleLevels", 4, levelPanel, false);
		for (int e = 1; e <= 3; e++) Make ("Environment" + e, levelPanel);
		modes.msele1 = Button ("SelectEnvironment", levelPanel, menu, "sele2", false);
		modes.unlock = Make ("Unlock", levelPanel, false);
		modes.notenough = Make ("NotEnough", levelPanel, false);
		modes.loadig = Make ("Loading", menu, false);
		modes.filling = Bar ("LoadingFill", modes.loadig);
		modes.obj = Make ("Obj", menu);

		// levelselection sits on LevelPanel itself. That panel starts inactive, so the script's
		// Awake and Start run only once the panel is shown.
		levelselection levels = levelPanel.AddComponent<levelselection> ();
		levels.environmentlevels = Many ("Page", 3, levelPanel);
		// Buttons 1 to 6 go on page 0, 7 to 12 on page 1 and 13 to 16 on page 2; for example, n =
		// 9 fails n <= 6, passes n <= 12 and lands on page 1. Only Level1 starts enabled, and no
		// level button has a target.
		levels.levels = Enumerable.Range (1, 16).Select (n => Button ("Level" + n, levels.environmentlevels [n <= 6 ? 0 : n <= 12 ? 1 : 2], null, "", true, n == 1)).ToArray ();
		// Range(2, 11) gives levels 2 to 12, the same ones GameManager stores as locked. Each
		// padlock is a child of the button at index n - 1, so Lock2 sits under Level2 and level 1
		// has none.
		levels.locked = Enumerable.Range (2, 11).Select (n => Make ("Lock" + n, levels.levels [n - 1])).ToArray ();
		levels.leveimg = Many ("LevelImage", 12, levelPanel, false);
		levels.play1 = Button ("Play", levelPanel, levelPanel, "Play", false);
		levels.next = Button ("NextPage", levelPanel, levelPanel, "next1");
		levels.back = Button ("BackPage", levelPanel, levelPanel, "back1", false);
		levels.bg = Make ("Background", levelPanel);
		levels.loading = Make ("LevelLoading", levelPanel, false);
		levels.filling = Bar ("LevelLoadingFill", levels.loading);
		levels.loadingimage = Many ("LoadingImage", 36, levels.loading, false);
		levels.Glow = Many ("Glow", 12, levelPanel, false);
		levels.part = Many ("Part", 12, levelPanel, false);
		levels.mode = modes.mode;
		levels.sele = Make ("Sele", levelPanel);
		levels.obj = Make ("LevelObj", levelPanel);
	}

	/// <summary>
	/// Scene 2 on level 1: GamePlay with its HUD and dialogs, the bus and its first stop's bay.
	/// </summary>
	public static void BusRoute ()
	{
		GameObject gamePlay = Make ("GamePlay");
		GameController game = gamePlay.AddComponent<GameController> ();
		gamePlay.AddComponent<controlshide> ();
		controloff off = gamePlay.AddComponent<controloff> ();
		// PauseBtn is a root object of scene 2 and sends pause to GameController on GamePlay.
		Button ("PauseBtn", null, gamePlay, "pause");
		GameObject timer = Make ("TimerText");
		timer.AddComponent<MeshRenderer> ();
		game.timerText = timer.AddComponent<tk2dTextMesh> ();
		Make ("TimerBg").AddComponent<MeshRenderer> ();
		// Each dialog button is named after its message. Program's Press("next") therefore finds
		// the button inside LevelCompleteDialog once that dialog is active, and the button calls
		// GameController.next.
		game.levelCompleteDialog = Dialog ("LevelCompleteDialog", gamePlay, "next", "menu");
		game.gameOverDialog = Dialog ("GameOverDialog", gamePlay, "menu");
		game.levelOverDialog = Dialog ("LevelOverDialog", gamePlay, "menu");
		game.timeOverDialog = Dialog ("TimeOverDialog", gamePlay, "menu");
		game.pauseDialog = Dialog ("PauseDialog", gamePlay, "resume", "menu");

		GameObject controls = Make ("Controls");
		GameObject bus = Make ("Bus");
		// Bus needs a Collider because Engine passes it as the contact argument to the bay's
		// scripts, and ContactWith throws when the other object has none. The bay needs one for
		// the same reason.
		bus.tag = "Player";
		bus.AddComponent<Rigidbody> ();
		bus.AddComponent<BoxCollider> ();
		Parkingnew stop = bus.AddComponent<Parkingnew> ();
		stop.control = Many ("Control", 15, controls);
		// controloff gets the first seven of the same fifteen Control objects that Parkingnew
		// holds, so off hides exactly those seven.
		off.controls = stop.control.Take (7).ToArray ();
		stop.bar = Make ("StopBar", null, false);
		stop.fillingbar = Bar ("StopBarFill", stop.bar);
		stop.fadeImg = Make ("Fade", null, false);
		stop.fadeImg.AddComponent<Image> ();
		stop.passanger = Many ("Passenger", 27, null, false);
		stop.drops = Many ("Drop", 11, null, false);
		stop.cam = Many ("Cam", 22, null, false);
		stop.stops = Many ("Stop", 38, null, false);

		GameObject bay = Make ("Parking");
		bay.tag = "Parking";
		// Engine does not move anything, so Program places the bus on this position before it
		// reports the trigger contact.
		bay.transform.position = new Vector3 (0, 0, 40);
		// Engine's TriggerEnter does not read this flag; the host alone decides that the contact
		// is a trigger.
		bay.AddComponent<BoxCollider> ().isTrigger = true;
	}

	/// <summary>A hidden dialog whose buttons send their messages to GamePlay.</summary>
	static GameObject Dialog (string name, GameObject gamePlay, params string[] buttons)
	{
		// The dialog is made hidden, and its buttons are active children. Showing the dialog
		// therefore brings its buttons into view at the same time.
		GameObject dialog = Make (name, null, false);
		foreach (string message in buttons) Button (message, dialog, gamePlay, message);
		return dialog;
	}
}
