// Stand-in for the game engine's Texture: a named image, never drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
