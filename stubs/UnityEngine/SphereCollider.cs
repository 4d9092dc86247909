// Stand-in for the game engine's SphereCollider: a ball-shaped collider.
namespace UnityEngine
{
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float Radius()
		{
			return radius;
		}

		internal override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 offset = point - WorldCenter();
			return offset.magnitude <= radius ? point : WorldCenter() + offset.normalized * radius;
		}

		internal override float Enter(Vector3 origin, Vector3 direction)
		{
			Vector3 offset = origin - WorldCenter();
			float c = offset.sqrMagnitude - radius * radius;
			if (c <= 0f)
				return -1f;
			float b = Vector3.Dot(offset, direction);
			float discriminant = b * b - c;
			if (discriminant < 0f)
				return -1f;
			return -b - Mathf.Sqrt(discriminant);
		}

		internal override Vector3 HalfExtents()
		{
			return Vector3.one * radius;
		}
	}
}
