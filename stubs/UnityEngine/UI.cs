// Stand-in for Unity's UI components (UnityEngine.UI): the state the scripts set, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}

	public class GraphicRaycaster : Behaviour { }
}
