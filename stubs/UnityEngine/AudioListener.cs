// Stand-in for the game engine's AudioListener: keeps whether all sound is paused.
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
		public static bool pause;
	}
}
