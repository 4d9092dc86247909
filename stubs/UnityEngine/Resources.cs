// Stand-in for the game engine's Resources: the art is not here, so each load is a blank texture named by its path.
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return new Texture2D { name = path };
		}
	}
}
