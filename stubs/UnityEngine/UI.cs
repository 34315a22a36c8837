// Stand-in for Unity's UI: Text, Image and Button, with the state a player reads off them.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public int resizeTextMaxSize { get; set; } = 40;
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}
}
