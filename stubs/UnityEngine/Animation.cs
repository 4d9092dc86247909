// Stand-in for the game engine's Animation: keeps which clip was stopped last; nothing moves.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public string stopped;

		public void Stop(string name)
		{
			stopped = name;
		}
	}
}
