// Stand-in for Unity's UI library (UnityEngine.UI): the components keep the values the scripts set.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Graphic : UnityEngine.EventSystems.UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
	}

	public class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize = 14;
		/// <summary>No font is laid out: a character counts as half the font size.</summary>
		public virtual float preferredWidth { get { return text.Length * fontSize * 0.5f; } }
	}

	public class Selectable : UnityEngine.EventSystems.UIBehaviour { }

	public class InputField : Selectable
	{
		public string text = "";
	}
}
