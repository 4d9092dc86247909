// Stand-in for the game engine's Collision: what a script is told about the other object when contact starts or ends.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Transform transform;
		public ContactPoint[] contacts;
	}
}
