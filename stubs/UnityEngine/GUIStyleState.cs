// Stand-in for the game engine's GUIStyleState: a style's background and text colour in one state.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}
}
