/*
 * Flies a homing missile. Start plays a launch sound after fuseDelay and sets the missile to
 * destroy itself after 30 seconds. Each physics step it turns toward its target, and it explodes
 * on the first collision that is not tagged Terrain.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MissileScript : MonoBehaviour
{
	public float missileVelocity;

	public float turn;

	public float fuseDelay;

	public ParticleSystem smokePrefab;

	public AudioClip missileClip;

	public GameObject explosion_Prefab;

	private Rigidbody homingMissile;

	public Transform target;

	private Vector3 targetPos;

	private string targetTag;

	public AudioClip clip;

	public MissileScript()
	{
		missileVelocity = 100f;
		turn = 20f;
	}

	public virtual void Start()
	{
		homingMissile = transform.rigidbody;
		targetTag = "target";
		StartCoroutine_Auto(Fire());
		Invoke("DestroyObject", 30f);
	}

	public virtual IEnumerator Fire()
	{
		yield return new WaitForSeconds(fuseDelay);
		AudioSource.PlayClipAtPoint(missileClip, transform.position);
	}

	public virtual void FixedUpdate()
	{
		if (target != null && homingMissile != null)
		{
			// Aims 2 units above the target's pivot.
			targetPos = new Vector3(target.position.x, target.position.y + 2f, target.position.z);
			// Speed is reset every step along the current nose direction, so the missile flies
			// straight ahead at constant speed while turning.
			homingMissile.velocity = transform.forward * missileVelocity;
			Quaternion targetRotation = Quaternion.LookRotation(targetPos - transform.position);
			// Turns at most 'turn' degrees per physics step. Example: 20 at a 0.02 s step allows
			// up to 1000 degrees per second.
			homingMissile.MoveRotation(Quaternion.RotateTowards(transform.rotation, targetRotation, turn));
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Because a target-tagged object is never tagged Terrain, this amounts to exploding on
		// anything except Terrain.
		if (collision.gameObject.tag == targetTag || !collision.gameObject.tag.Equals("Terrain"))
		{
			AudioSource.PlayClipAtPoint(clip, collision.transform.position);
			Instantiate(explosion_Prefab, collision.collider.transform.position, transform.rotation);
			// Stops new smoke from being emitted.
			smokePrefab.emissionRate = 0f;
			Destroy(gameObject);
			HelicopterAnim.showTitle = true;
		}
	}

	public virtual IEnumerator PlayAudio()
	{
		transform.audio.Play();
		yield return null;
	}

	public virtual void DestroyObject()
	{
		Destroy(gameObject);
	}
}
