// Stand-in for the game engine's RaycastHit: the nearest collider a ray met.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Collider collider;
	}
}
