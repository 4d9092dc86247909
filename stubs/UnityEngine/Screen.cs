// Stand-in for the game engine's Screen: the size the host sets, in pixels.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}
}
