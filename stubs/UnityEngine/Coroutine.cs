// Stand-in for the game engine's Coroutine: the handle StartCoroutine returns.
namespace UnityEngine
{
	public class Coroutine : YieldInstruction
	{
	}
}
