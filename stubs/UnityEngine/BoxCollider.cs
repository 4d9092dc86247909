// Stand-in for the game engine's BoxCollider: a box-shaped collider that turns with its object.
using System;

namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		/// <summary>
		/// The box keeps this size whatever the object's scale, because only position and rotation
		/// are used below; Unity's BoxCollider grows and shrinks with its object's lossy scale.
		/// </summary>
		public Vector3 size = Vector3.one;

		internal override float Radius()
		{
			return (size * 0.5f).magnitude;
		}

		internal override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (point - WorldCenter());
			Vector3 half = size * 0.5f;
			local = new Vector3(Mathf.Clamp(local.x, -half.x, half.x), Mathf.Clamp(local.y, -half.y, half.y), Mathf.Clamp(local.z, -half.z, half.z));
			return WorldCenter() + transform.rotation * local;
		}

		internal override float Enter(Vector3 origin, Vector3 direction)
		{
			Quaternion inverse = Quaternion.Inverse(transform.rotation);
			Vector3 o = inverse * (origin - WorldCenter());
			Vector3 d = inverse * direction;
			Vector3 half = size * 0.5f;
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z };
			float[] ds = { d.x, d.y, d.z };
			float[] hs = { half.x, half.y, half.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (Math.Abs(os[i]) > hs[i])
						return -1f;
					continue;
				}
				float t1 = (-hs[i] - os[i]) / ds[i];
				float t2 = (hs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near > 0f ? near : -1f;
		}

		// Half the size of the box that holds this one, turned as it is, along the world's axes.
		internal override Vector3 HalfExtents()
		{
			Vector3 half = size * 0.5f;
			Quaternion r = transform.rotation;
			Vector3 ax = r * Vector3.right * half.x;
			Vector3 ay = r * Vector3.up * half.y;
			Vector3 az = r * Vector3.forward * half.z;
			return new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
		}
	}
}
