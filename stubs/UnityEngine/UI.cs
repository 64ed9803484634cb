// Stands in for the Unity engine: the UI components that the scripts use.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform => (RectTransform)transform;
	}

	public class RawImage : Graphic
	{
		public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
	}
}
