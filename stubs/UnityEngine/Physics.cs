// Stand-in for the game engine's Physics: gravity, the fixed step that moves bodies and reports contacts, rays and overlaps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (RaycastHit hit in RaycastAll(origin, direction))
				if (!found || hit.distance < hitInfo.distance)
				{
					hitInfo = hit;
					found = true;
				}
			return found;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 unit = direction.normalized;
			foreach (Collider collider in Scene.current.Live<Collider>())
			{
				float distance = collider.Enter(origin, unit);
				if (distance >= 0f)
					hits.Add(new RaycastHit { distance = distance, point = origin + unit * distance, collider = collider });
			}
			return hits.ToArray();
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Scene.current.Live<Collider>().FindAll(c => (c.ClosestPoint(position) - position).magnitude <= radius).ToArray();
		}

		/// <summary>
		/// Touching bodies get OnCollisionEnter and OnCollisionExit here but are never pushed apart
		/// or slowed, and no OnCollisionStay is sent; Unity resolves each contact and sends Stay
		/// for every step they keep touching.
		/// </summary>
		internal static void Step(Scene scene, float dt)
		{
			foreach (Rigidbody body in scene.Live<Rigidbody>())
				body.Integrate(dt);
			List<Collider> colliders = scene.Live<Collider>();
			Dictionary<long, Collider[]> touching = new Dictionary<long, Collider[]>();
			List<Collision[]> entered = new List<Collision[]>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					Rigidbody bodyA = a.Body();
					Rigidbody bodyB = b.Body();
					bool movingA = bodyA != null && !bodyA.isKinematic;
					bool movingB = bodyB != null && !bodyB.isKinematic;
					if (!movingA && !movingB || bodyA != null && ReferenceEquals(bodyA, bodyB))
						continue;
					if (!Touch(a, movingA ? Moved(bodyA) : Vector3.zero, b, movingB ? Moved(bodyB) : Vector3.zero, out Vector3 point))
						continue;
					long key = Math.Min(a.id, b.id) * (long)int.MaxValue + Math.Max(a.id, b.id);
					touching[key] = new Collider[] { a, b };
					if (!scene.contacts.ContainsKey(key))
						entered.Add(new Collision[] { About(b, point), About(a, point) });
				}
			List<Collision[]> exited = new List<Collision[]>();
			foreach (KeyValuePair<long, Collider[]> pair in scene.contacts)
				if (!touching.ContainsKey(pair.Key))
					exited.Add(new Collision[] { About(pair.Value[1], pair.Value[1].transform.position), About(pair.Value[0], pair.Value[0].transform.position) });
			scene.contacts.Clear();
			foreach (KeyValuePair<long, Collider[]> pair in touching)
				scene.contacts[pair.Key] = pair.Value;
			foreach (Collision[] pair in entered)
			{
				Tell(pair[1].collider, pair[0], "OnCollisionEnter");
				Tell(pair[0].collider, pair[1], "OnCollisionEnter");
			}
			foreach (Collision[] pair in exited)
			{
				Tell(pair[1].collider, pair[0], "OnCollisionExit");
				Tell(pair[0].collider, pair[1], "OnCollisionExit");
			}
		}

		private static Vector3 Moved(Rigidbody body)
		{
			return body.transform.position - body.previousPosition;
		}

		// Whether two colliders touch anywhere along this step's movement, tried at points close
		// enough together that a fast small body cannot pass through a thin one unseen.
		private static bool Touch(Collider a, Vector3 movedA, Collider b, Vector3 movedB, out Vector3 point)
		{
			point = Vector3.zero;
			Vector3 middleA = a.WorldCenter() - movedA * 0.5f;
			Vector3 middleB = b.WorldCenter() - movedB * 0.5f;
			if ((middleA - middleB).magnitude > a.Radius() + b.Radius() + (movedA.magnitude + movedB.magnitude) * 0.5f)
				return false;
			float spacing = Math.Max(0.05f, 0.5f * Math.Min(a.Radius(), b.Radius()));
			int samples = Math.Min(200, (int)Math.Ceiling((movedA - movedB).magnitude / spacing));
			for (int k = 0; k <= samples; k++)
			{
				float back = samples == 0 ? 0f : 1f - (float)k / samples;
				if (Overlap(a, movedA * -back, b, movedB * -back, out point))
					return true;
			}
			return false;
		}

		private static bool Overlap(Collider a, Vector3 offsetA, Collider b, Vector3 offsetB, out Vector3 point)
		{
			if (a is SphereCollider sphere)
			{
				Vector3 centre = sphere.WorldCenter() + offsetA;
				point = b.ClosestPoint(centre - offsetB) + offsetB;
				return (point - centre).magnitude <= sphere.radius;
			}
			if (b is SphereCollider)
				return Overlap(b, offsetB, a, offsetA, out point);
			Vector3 minA = a.WorldCenter() + offsetA - a.HalfExtents();
			Vector3 maxA = a.WorldCenter() + offsetA + a.HalfExtents();
			Vector3 minB = b.WorldCenter() + offsetB - b.HalfExtents();
			Vector3 maxB = b.WorldCenter() + offsetB + b.HalfExtents();
			point = (new Vector3(Math.Max(minA.x, minB.x), Math.Max(minA.y, minB.y), Math.Max(minA.z, minB.z)) + new Vector3(Math.Min(maxA.x, maxB.x), Math.Min(maxA.y, maxB.y), Math.Min(maxA.z, maxB.z))) * 0.5f;
			return minA.x <= maxB.x && minB.x <= maxA.x && minA.y <= maxB.y && minB.y <= maxA.y && minA.z <= maxB.z && minB.z <= maxA.z;
		}

		private static Collision About(Collider other, Vector3 point)
		{
			return new Collision
			{
				gameObject = other.gameObject,
				collider = other,
				transform = other.transform,
				contacts = new ContactPoint[] { new ContactPoint { point = point, otherCollider = other } },
			};
		}

		private static void Tell(Collider receiver, Collision collision, string message)
		{
			if (receiver.gameObject == null || !receiver.gameObject.Live)
				return;
			foreach (Component component in receiver.gameObject.components.ToArray())
				if (component is MonoBehaviour && !component.destroyed)
					Scene.Send(component, message, collision);
		}
	}
}
