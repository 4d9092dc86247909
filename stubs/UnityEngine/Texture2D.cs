// Stand-in for the game engine's Texture2D: a named blank image.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
