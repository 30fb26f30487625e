using System.Collections;
using System.Linq;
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

	static IEnumerable EngineList (string name) => (IEnumerable)typeof (Engine).GetField (name, BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);

	/// <summary>The Invoke calls of method still pending on script, read off the engine stand-in.</summary>
	protected static int Pending (MonoBehaviour script, string method) =>
		EngineList ("invokes").Cast<(MonoBehaviour owner, string method, double due)> ().Count (c => c.owner == script && c.method == method);

	/// <summary>The coroutines running on script.</summary>
	protected static int Routines (MonoBehaviour script) =>
		EngineList ("coroutines").Cast<Coroutine> ().Count (c => ReferenceEquals (typeof (Coroutine).GetField ("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (c), script));

	/// <summary>Level n's GamePlay (GameController, controlshide, controloff), HUD, dialogs and bus,
	/// from Scenes.BusRoute; the level begins at the next frame.</summary>
	protected static GameController Level (int n)
	{
		GM.i_CurrentLevel = n;
		Scenes.BusRoute ();
		return Object.FindObjectOfType<GameController> ();
	}
}
