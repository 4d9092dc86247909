// Stand-in for the game engine's Animator: declared by scripts, never used.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
