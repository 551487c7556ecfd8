// Stand-in for Unity 4's UnityEngine.UI: the Image, Text and Slider members the game's scripts use.
// Nothing is drawn.
namespace UnityEngine.UI {

	public class Image : Behaviour { }

	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
