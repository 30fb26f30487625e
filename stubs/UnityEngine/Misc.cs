// Stand-in for the Unity engine's Debug, Input, Screen, Cursor, PlayerPrefs and Resources. There is
// no device: no mouse is pressed and the screen keeps what is set. PlayerPrefs live in memory for the
// process. Resources has no art: Load gives a blank placeholder prefab. A plain replacement, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void DrawRay (Vector3 start, Vector3 dir) { }
	}

	public static class Input
	{
		public static Vector3 mousePosition => Vector3.zero;
		public static bool GetMouseButtonDown (int button) => false;
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
		LandscapeLeft = 3,
	}

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) => GetInt (key, 0);
		public static int GetInt (string key, int defaultValue) => values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt (string key, int value) => values [key] = value;
		public static string GetString (string key) => values.TryGetValue (key, out object v) && v is string s ? s : "";
		public static void SetString (string key, string value) => values [key] = value;
		public static bool HasKey (string key) => values.ContainsKey (key);
		public static void DeleteAll () => values.Clear ();
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

		/// <summary>The prefab art is missing: this gives a placeholder named after the path, out of
		/// the scene, whose first child holds a ParticleSystem.</summary>
		public static Object Load (string path)
		{
			if (prefabs.TryGetValue (path, out GameObject prefab)) return prefab;
			prefab = new GameObject (path, false);
			GameObject effect = new GameObject ("Effect", false);
			effect.transform.SetParent (prefab.transform, false);
			effect.Attach (new ParticleSystem { owner = effect });
			return prefabs [path] = prefab;
		}
	}
}
