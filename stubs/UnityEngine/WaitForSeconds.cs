// Stand-in for the game engine's WaitForSeconds: a coroutine yields it to resume that many scaled seconds later.
namespace UnityEngine
{
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
