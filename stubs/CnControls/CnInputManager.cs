// Stand-in for the CnControls touch-input kit: there is no touch screen, so the axes read the values
// that the host sets.
using System.Collections.Generic;

namespace CnControls
{
	public static class CnInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName) => axes.TryGetValue (axisName, out float v) ? v : 0;

		/// <summary>The host's side: where the player's finger holds the axis.</summary>
		public static void SetAxis (string axisName, float value) => axes [axisName] = value;
	}
}
