using System;
using UnityEngine;

[Serializable]
public class MissileHit : MonoBehaviour
{
	public GameObject explosion_Prefab;
	public GameObject target;
	
	public virtual void Start ()
	{
		// Only an object with this exact name becomes the target.
		target = GameObject.Find("mrap_cougar4x4_veh");
	}
	
	public virtual void FixedUpdate ()
	{
		// Applied every physics step in local space, so thrust doesn't depend on frame rate.
		rigidbody.AddRelativeForce(0f, -0.1f, 1000f);
	}
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
	}
	
	public virtual void Main ()
	{
	}
}
