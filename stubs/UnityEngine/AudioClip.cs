// Stand-in for the game engine's AudioClip: a named sound, never heard.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
