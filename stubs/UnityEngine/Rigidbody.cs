// Stand-in for the game engine's Rigidbody: a body that the physics step moves by its velocity, forces and gravity.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		// The engine's default cap on spin, in radians per second.
		private const float MaxAngularVelocity = 7f;

		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public Vector3 centerOfMass;
		internal Vector3 previousPosition;

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic)
				return;
			switch (mode)
			{
				case ForceMode.Force:
					velocity += force * (Time.fixedDeltaTime / mass);
					break;
				case ForceMode.Acceleration:
					velocity += force * Time.fixedDeltaTime;
					break;
				case ForceMode.Impulse:
					velocity += force / mass;
					break;
				default:
					velocity += force;
					break;
			}
		}

		public void AddRelativeForce(Vector3 force)
		{
			AddForce(transform.TransformDirection(force));
		}

		public void AddRelativeForce(float x, float y, float z)
		{
			AddRelativeForce(new Vector3(x, y, z));
		}

		public void AddRelativeTorque(Vector3 torque)
		{
			if (!isKinematic)
				angularVelocity += transform.TransformDirection(torque) * (Time.fixedDeltaTime / Inertia());
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			// With an explosionRadius of 0, a body away from the explosion point gets no force
			// here, whereas Unity applies the full force at any distance.
			if (distance > explosionRadius)
				return;
			Vector3 direction = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
			AddForce(direction * (explosionForce * (1f - distance / explosionRadius)));
		}

		public void MoveRotation(Quaternion rot)
		{
			transform.rotation = rot;
		}

		// A solid ball as big as the body's collider.
		private float Inertia()
		{
			Collider shape = GetComponent<Collider>();
			float radius = shape == null ? 1f : Math.Max(shape.Radius(), 0.1f);
			return 0.4f * mass * radius * radius;
		}

		internal void Integrate(float dt)
		{
			previousPosition = transform.position;
			if (isKinematic)
				return;
			if (useGravity)
				velocity += Physics.gravity * dt;
			velocity *= Math.Max(0f, 1f - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0)
				velocity.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0)
				velocity.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0)
				velocity.z = 0f;
			angularVelocity *= Math.Max(0f, 1f - angularDrag * dt);
			if (angularVelocity.magnitude > MaxAngularVelocity)
				angularVelocity = angularVelocity.normalized * MaxAngularVelocity;
			transform.position += velocity * dt;
			float spin = angularVelocity.magnitude;
			if (spin > 0f)
				transform.rotation = Quaternion.AngleAxis(spin * dt * Mathf.Rad2Deg, angularVelocity / spin) * transform.rotation;
		}
	}
}
