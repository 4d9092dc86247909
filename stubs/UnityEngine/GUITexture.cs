// Stand-in for the game engine's GUITexture: a full-screen picture placed by its pixel inset.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}
