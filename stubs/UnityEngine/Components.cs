// Stand-in for the Unity engine's animation, sound, particle, rendering and camera components. They
// render and play nothing: they keep the state that is set (what plays, what is enabled) so that it
// can be read back. A plain replacement, not Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
		readonly HashSet<string> playing = new HashSet<string> ();

		/// <summary>Plays the default clip, named "".</summary>
		public bool Play () => Play ("");

		public bool Play (string animation)
		{
			playing.Add (animation);
			return true;
		}

		public void Stop (string name) => playing.Remove (name);
		public bool IsPlaying (string name) => playing.Contains (name);
		public bool isPlaying => playing.Count > 0;
	}

	public class Animator : Behaviour
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public bool ignoreListenerPause { get; set; }

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public sealed class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class Renderer : Component
	{
		Material material;

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public Material sharedMaterial => material ??= new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name) => offsets.TryGetValue (name, out Vector2 v) ? v : new Vector2 (0, 0);
		public void SetTextureOffset (string name, Vector2 value) => offsets [name] = value;
	}

	public class Texture : Object
	{
	}

	public sealed class Texture2D : Texture
	{
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main => Engine.objects.Where (o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c && c.enabled);

		/// <summary>Nothing is drawn, so every screen point looks straight ahead.</summary>
		public Ray ScreenPointToRay (Vector3 pos) => new Ray (transform.position, transform.forward);
	}

	public class ScriptableObject : Object
	{
	}
}
