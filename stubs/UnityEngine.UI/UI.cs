// Stand-in for Unity's uGUI (UnityEngine.UI): the widgets keep their colour, fill, text and values.
// Nothing is drawn. A plain replacement, not Unity.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		float fill = 1;

		/// <summary>As in Unity, kept within 0..1.</summary>
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01 (value); }
	}

	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}

	public class Selectable : MonoBehaviour
	{
	}

	public class Button : Selectable
	{
	}

	public class Slider : Selectable
	{
		public float value { get; set; }
	}

	public class Scrollbar : Selectable
	{
		public float value { get; set; }
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}
}
