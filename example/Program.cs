using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start. The engine would load the first scene and run its scripts; here the engine is the
/// stand-in in stubs/, so this program does that part: it registers the scenes, loads scene 0 and
/// plays the main flow as a player would, pressing the buttons that the scripts provide, and prints
/// each step with the state that shows it.
/// </summary>
public static class Program
{
	static GameManager GM => GameManager.Instance;

	public static void Main ()
	{
		Engine.RegisterScene (0, Scenes.Menu);
		Engine.RegisterScene (2, Scenes.BusRoute);
		Application.LoadLevel (0);
		Engine.Frame ();
		Step ("Menu (scene 0) loaded; LEVEL_2_LOCKED " + PlayerPrefsX.GetBool ("LEVEL_2_LOCKED"));

		modeselection menu = UnityEngine.Object.FindObjectOfType<modeselection> ();
		menu.modes (3);
		Engine.Frame ();
		Step ("Car tile chosen: GM.mode " + GM.mode + ", GM.carsno " + GM.carsno + ", CarMode scale " + GameObject.Find ("CarMode").transform.localScale);
		Press ("SelectVehicle");
		Step ("Vehicle confirmed: level panel shown " + menu.mode [2].activeSelf + ", car levels shown " + menu.environmentlevels [2].activeSelf);
		menu.environmentselection (1);
		Engine.Frame ();
		Step ("Environment 1 chosen: GM.environment " + GM.environment);
		Press ("SelectEnvironment");
		levelselection levels = menu.mode [2].GetComponent<levelselection> ();
		Step ("Level list: " + Buttons (levels));
		levels.select (1);
		Engine.Frame ();
		Step ("Level 1 chosen: play button shown " + levels.play1.activeSelf);
		Press ("Play");
		Step ("Play: GM.i_CurrentLevel " + GM.i_CurrentLevel + ", loading shown " + levels.loading.activeSelf);
		while (Engine.loadedScene != 2) {
			Engine.Frame ();
			if (Engine.loadedScene != 2) Step ("Loading level: bar " + levels.filling.GetComponent<tk2dClippedSprite> ().ClipRect.width.ToString ("0.00"));
		}
		Engine.Frame ();
		Step ("Level 1 (scene 2) loaded: timer " + GameObject.Find ("TimerText").GetComponent<tk2dTextMesh> ().text + " s");

		GameObject bus = GameObject.Find ("Bus");
		bus.transform.position = GameObject.Find ("Parking").transform.position;
		Engine.TriggerEnter (bus, GameObject.Find ("Parking"));
		Step ("Bus drives into the bay");
		GameController game = UnityEngine.Object.FindObjectOfType<GameController> ();
		while (!game.levelCompleteDialog.activeSelf) {
			Engine.Run (0.5f);
			Step ("At the stop: GM.parkingbar " + GM.parkingbar.ToString ("0.00") + ", GM.gamewin " + GM.gamewin + ", dialog " + Dialog (game));
		}
		Step ("Level complete: LEVEL_2_LOCKED " + PlayerPrefsX.GetBool ("LEVEL_2_LOCKED"));

		Press ("next");
		Engine.Frames (2);
		menu = UnityEngine.Object.FindObjectOfType<modeselection> ();
		levels = menu.mode [2].GetComponent<levelselection> ();
		Step ("Menu (scene " + Engine.loadedScene + ") again: level panel shown " + menu.mode [2].activeSelf + ", car levels shown " + menu.environmentlevels [2].activeSelf);
		Step ("Level list: " + Buttons (levels));
	}

	static void Step (string text) => Console.WriteLine ("> " + text);

	/// <summary>Presses the active button of that name and runs a frame.</summary>
	static void Press (string name)
	{
		GameObject.Find (name).GetComponent<tk2dButton> ().Press ();
		Engine.Frame ();
	}

	static string Buttons (levelselection levels) =>
		"enabled levels " + string.Join (",", Enumerable.Range (1, 12).Where (n => levels.levels [n - 1].GetComponent<tk2dButton> ().enabled)) +
		"; padlocks shown " + levels.locked.Count (l => l.activeSelf);

	static string Dialog (GameController game) =>
		new[] { game.levelCompleteDialog, game.gameOverDialog, game.levelOverDialog, game.timeOverDialog, game.pauseDialog }
			.FirstOrDefault (d => d.activeSelf)?.name ?? "none";
}
