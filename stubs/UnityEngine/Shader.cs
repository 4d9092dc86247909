// Stand-in for the game engine's Shader: only its name.
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
