using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game: no objects, no scenes, no saved prefs and no GameManager yet.
/// </summary>
public abstract class Play
{
	protected Play ()
	{
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
	}

	protected static GameManager GM => GameManager.Instance;

	/// <summary>Level n's GamePlay (GameController, controlshide, controloff), HUD, dialogs and bus,
	/// from Scenes.BusRoute; the level begins at the next frame.</summary>
	protected static GameController Level (int n)
	{
		GM.i_CurrentLevel = n;
		Scenes.BusRoute ();
		return Object.FindObjectOfType<GameController> ();
	}
}
