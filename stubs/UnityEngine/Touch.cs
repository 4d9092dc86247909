// Stand-in for the game engine's Touch: one finger on the screen, in pixels from the bottom left.
namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
