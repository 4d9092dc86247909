// Stand-in for the game engine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
