// Stand-in for Unity's UI components (UnityEngine.UI), part of the engine and not rebuilt: the
// state that the game's scripts set, which the host prints.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Text : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Button : Component
	{
	}
}
