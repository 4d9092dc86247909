// Stand-in for the game engine's YieldInstruction: what a coroutine may yield.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
