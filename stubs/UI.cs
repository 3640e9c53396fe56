// Stand-in for the Unity engine's UI components (UnityEngine.UI Text, Image, Button, Scrollbar,
// Slider, Outline): they hold the values that the scripts set, and nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image;
	}

	public class Scrollbar : Behaviour
	{
		float position;
		public float value { get => position; set => position = Mathf.Clamp01(value); }
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Outline : Behaviour
	{
	}
}
