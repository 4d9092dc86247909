// Stand-in for the game engine's GUIStyle: how an IMGUI control looks, as far as the GUI record shows it.
namespace UnityEngine
{
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
	}
}
