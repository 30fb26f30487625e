// Stand-in for the 2D Toolkit (tk2d) kit: sprites and text meshes keep what is set, and a button
// can be pressed by the host. Nothing is drawn. Written from the game's calls.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	/// <summary>The host's press: sends messageName to targetObject, only while the button is
	/// enabled and its object active.</summary>
	public void Press ()
	{
		if (enabled && gameObject.activeInHierarchy && targetObject) targetObject.SendMessage (messageName);
	}
}

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;
	public int spriteId { get; set; }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect { get; set; } = new Rect (0, 0, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text { get; set; } = "";
	public Color color { get; set; } = Color.white;
}
