/*
 * Fires a bullet at the Player-tagged object when spawned, spawns one explosion at its first
 * contact, and removes the bullet on that hit or one second after spawning, whichever comes first.
 */
using System;
using UnityEngine;

[Serializable]
public class Rifle_Bullet_Script : MonoBehaviour
{
	public GameObject explosion_Prefab;
	private Vector3 Destination;
	private bool Exploded;
	
	public virtual void Start ()
	{
		Exploded = false;
		Destination = GameObject.FindGameObjectWithTag("Player").transform.position;
		// The random factor scales the bullet's own position before the subtraction, so the aim
		// shifts a little on each shot.
		Quaternion rotation = Quaternion.LookRotation(Destination - transform.position * UnityEngine.Random.Range(0.98f, 1.03f), Vector3.up);
		transform.rotation = rotation;
		rigidbody.AddRelativeForce(Vector3.forward * 5000f);
		Invoke("DestroyObject",1f);
	}
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			// Destroy takes effect only at the end of the frame, so the loop keeps running; this
			// flag stops a second explosion.
			if (!Exploded)
			{
				Exploded = true;
				Instantiate(explosion_Prefab, contact.point, transform.rotation);
			}
			Destroy(gameObject);
		}
	}
	
	public virtual void DestroyObject ()
	{
		Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
