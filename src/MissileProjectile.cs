/*
 * Launches a missile on an arc toward the first object tagged "Allied", with random scatter. On
 * impact it spawns one explosion, removes itself and pushes every rigidbody within 15 units away,
 * flagging marine troops as destroyed. Missiles that hit nothing are removed after 7 seconds.
 */
using UnityEngine;

[System.Serializable]
public class MissileProjectile : MonoBehaviour {
	
	public GameObject explosion_Prefab;
	float TimeToTarget = 5;
	Vector3 targetPos;
	Animator animator;
	bool exploded = false;
	
	public virtual void Start() {

		targetPos = GameObject.FindGameObjectWithTag("Allied").transform.position;
		// Scatter: the missile falls between 0.8 and 1.23 of the way from its launch to the target.
		targetPos = transform.position + (targetPos - transform.position) * Random.Range(0.8f, 1.23f);
		Vector3 speed = calculateBestThrowSpeed(transform.position, targetPos, TimeToTarget);
		// VelocityChange sets the launch velocity directly, regardless of mass.
		rigidbody.AddForce(speed, ForceMode.VelocityChange);
		Invoke("DestroyObject", 7);
	}

	public virtual Vector3 calculateBestThrowSpeed(Vector3 origin , Vector3 target , float timeToTarget) {
		// calculate vectors
		Vector3 toTarget = target - origin;
		Vector3 toTargetXZ = toTarget;
		toTargetXZ.y = 0;

		// calculate xz and y
		float y = toTarget.y;
		float xz = toTargetXZ.magnitude;
		
		// calculate starting speeds for xz and y. Physics forumulase deltaX = v0 * t + 1/2 * a * t * t
		// where a is "-gravity" but only on the y plane, and a is 0 in xz plane.
		// so xz = v0xz * t => v0xz = xz / t
		// and y = v0y * t - 1/2 * gravity * t * t => v0y * t = y + 1/2 * gravity * t * t => v0y = y / t + 1/2 * gravity * t
		float t = timeToTarget;
		// Example with toTarget (30, -5, 40), t = 5 and gravity 9.81: xz = 50 gives v0xz = 10, and
		// v0y = -1 + 0.5 × 9.81 × 5 ≈ 23.5, so the result is (6, 23.5, 8).
		float v0y = y / t + 0.5f * Physics.gravity.magnitude * t;
		float v0xz = xz / t;
		
		// create result vector for calculated starting speeds
		Vector3 result = toTargetXZ.normalized;        // get direction of xz but with magnitude 1
		result *= v0xz;  // set magnitude of xz to v0xz (starting speed in xz plane)
		result.y = v0y;  // set y to v0y (starting speed of y plane)  
		
		return result;
	}

	public virtual void OnCollisionEnter(Collision collision) {
		// Destroy is deferred, so the blast below still runs. Only the first contact explodes, so a
		// collision with several contacts pushes once.
		foreach (ContactPoint contact in collision.contacts) {
			if (!exploded) {
				exploded = true;
				Instantiate(explosion_Prefab, contact.point, transform.rotation);
			}
			Destroy(gameObject);

			Destroy(this);
            
			float radius = 15f;
			float power = 10000f;
			Vector3 explosionPos = contact.point;
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
			foreach (Collider hit in colliders) {
				if (hit && hit.rigidbody) {
					if (hit.name.Equals("Marine_Troop_rifle") || hit.name.Equals("Marine_Troop_RocketGun")) {
						SoldiersScript script = hit.gameObject.GetComponent("SoldiersScript") as SoldiersScript;
						script.Destroyed = true;
					}
					hit.rigidbody.constraints = RigidbodyConstraints.None;
					// Constraints are cleared first so the force can move and rotate the body, and
					// the 3.0 modifier lifts the push upward.
					hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);
				}
			}
			break;
		}
	}

	public virtual void DestroyObject() {
		Destroy(gameObject);
		Destroy(this);
	}
}
