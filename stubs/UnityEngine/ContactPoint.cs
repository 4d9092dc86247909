// Stand-in for the game engine's ContactPoint: where two colliders touch, seen from one of them.
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 point;
		public Collider otherCollider;
	}
}
