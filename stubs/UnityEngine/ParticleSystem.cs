// Stand-in for the game engine's ParticleSystem: keeps its emission rate; nothing is drawn.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float emissionRate = 10f;
	}
}
