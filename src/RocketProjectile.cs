/*
 * Launches a rocket on a ballistic arc toward the player's crosshair point when it spawns. The
 * launch velocity comes from a fixed flight time. On its first collision it spawns an explosion
 * and pushes nearby rigidbodies away, flagging named soldiers as destroyed. The rocket removes
 * itself on that collision or after five seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class RocketProjectile : MonoBehaviour
{
	public GameObject explosion_Prefab;
	private float TimeToTarget = 1f;
	private Vector3 targetPos;
	private Animator animator;
	private bool exploded;
	
	public virtual void Start ()
	{
		Helicopter_Weapon_Script script = (Helicopter_Weapon_Script)GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
		targetPos = script.CrossHairTargetPos;
		// A static flag in AppLevelData is shared by all rockets and flips on each launch.
		// Successive rockets therefore land 2 units right, then 2 units left, of the crosshair.
		if (AppLevelData.RocketPosRight == 1)
		{
			AppLevelData.RocketPosRight = 0;
			targetPos += Vector3.right * 2f;
		}
		else
		{
			AppLevelData.RocketPosRight = 1;
			targetPos -= Vector3.right * 2f;
		}
		float distance = Vector3.Distance(targetPos, transform.position);
		if (distance < 300)
			TimeToTarget = 0.4f;
		Vector3 vel = calculateBestThrowSpeed(transform.position, targetPos, TimeToTarget);
		rigidbody.AddForce(vel, ForceMode.VelocityChange);
		Invoke("DestroyObject",5f);
	}
	
	public virtual Vector3 calculateBestThrowSpeed ( Vector3 origin , Vector3 target , float timeToTarget  )
	{
		Vector3 toTarget = target - origin;
		Vector3 toTargetXZ = toTarget;
		toTargetXZ.y = 0f;
		float y = toTarget.y;
		float xz = toTargetXZ.magnitude;
		float t = timeToTarget;
		// This solves y = v0y·t − ½gt² for v0y. For example, with y = 0, t = 1 and g = 9.81, v0y =
		// 4.905 up, so the rocket peaks at mid-flight and comes back to launch height at t.
		float v0y = y / t + 0.5f * Physics.gravity.magnitude * t;
		float v0xz = xz / t;
		Vector3 result = toTargetXZ.normalized;
		result *= v0xz;
		result.y = v0y;
		return result;
	}
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			if (!exploded)
			{
				exploded = true;
				Instantiate(explosion_Prefab, contact.point, transform.rotation);
			}
			// Destruction is deferred, so the blast below still runs in this frame.
			Destroy(gameObject);
			Destroy(this);
			float radius = 15f;
			float power = 10000f;
			Vector3 explosionPos = contact.point;
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
			foreach (Collider hit in colliders)
			{
				if (hit && hit.rigidbody)
				{
					if (hit.name.Equals("Marine_Troop_rifle") || (hit.name.Equals("Marine_Troop_RocketGun")))
					{
						SoldiersScript soldier = hit.gameObject.GetComponent("SoldiersScript") as SoldiersScript;
						soldier.Destroyed = true;
					}
					// Freeing all constraints lets the explosion push and spin bodies that were
					// locked before; the final argument of 3 adds upward lift.
					hit.rigidbody.constraints = RigidbodyConstraints.None;
					hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3f);
				}
			}
			// One blast a collision, however many contacts it has.
			break;
		}
	}
	
	public virtual void DestroyObject ()
	{
		Destroy(gameObject);
		Destroy(this);
	}
	
	public virtual void Main ()
	{
	}
}
