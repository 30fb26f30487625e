/*
 * Runs level 1 through a real scene load: LoadLevel1 registers Scenes.BusRoute as scene 2, loads
 * it and steps one frame.
 */
using UnityEngine;
using Xunit;

public class GameFlowTests : Play
{
	GameController LoadLevel1 ()
	{
		Engine.RegisterScene (2, Scenes.BusRoute);
		GM.i_CurrentLevel = 1;
		Application.LoadLevel (2);
		Engine.Frame ();
		return Object.FindObjectOfType<GameController> ();
	}

	[Fact]
	public void Level1BusStopCompletesTheLevelAndOpensLevel2 ()
	{
		GameController game = LoadLevel1 ();
		GameObject bus = GameObject.Find ("Bus"), bay = GameObject.Find ("Parking");
		Engine.TriggerEnter (bus, bay);
		// The win comes between 2.4 s and 3 s after parking and destroys the bay. The dialog
		// follows a second later, and only level 2 is unlocked.
		Engine.Run (2.4f);
		Assert.False (GM.gamewin);
		Engine.Run (0.6f);
		Assert.True (GM.gamewin);
		Assert.False (bay);
		Assert.False (game.levelCompleteDialog.activeSelf);
		Engine.Run (1f);
		Assert.True (game.levelCompleteDialog.activeSelf);
		Assert.False (PlayerPrefsX.GetBool ("LEVEL_2_LOCKED"));
		Assert.True (PlayerPrefsX.GetBool ("LEVEL_3_LOCKED"));
	}

	[Fact]
	public void CountdownRunningOutShowsTimeOver ()
	{
		GameController game = LoadLevel1 ();
		GM.f_Seconds = 2;
		// Starting from 2 s, the clock shows 1 after one second and has run out by 2.1 s.
		Engine.Run (1f);
		Assert.Equal ("1", game.timerText.text);
		Assert.False (GM.time);
		Engine.Run (1.1f);
		Assert.True (GM.time);
		Assert.Equal (1, GM.check1);
		Assert.False (GM.b_IsTimeEnable);
		Assert.True (game.timeOverDialog.activeSelf);
	}
}
