// Stand-in for the game engine's Collider: the shape that the physics step tests for contacts, rays and overlaps.
namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public Vector3 center;

		internal Vector3 WorldCenter()
		{
			return transform.position + transform.rotation * center;
		}

		internal Rigidbody Body()
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody>() is Rigidbody body)
					return body;
			return null;
		}

		// The radius of a ball that holds the whole shape.
		internal abstract float Radius();

		// The point of the shape nearest to a point; the point itself when it lies inside.
		internal abstract Vector3 ClosestPoint(Vector3 point);

		// How far along a ray of unit direction the shape is entered, or a negative number when it
		// is missed or the ray starts inside it.
		internal abstract float Enter(Vector3 origin, Vector3 direction);

		internal abstract Vector3 HalfExtents();
	}
}
