/*
 * Launches a projectile on an arc that reaches the player's crosshair point after a fixed flight
 * time. On impact it removes itself, pushes nearby rigidbodies and flags soldiers as destroyed.
 * Start reads the aim point and picks the flight time, calculateBestThrowSpeed solves for the
 * launch velocity, and OnCollisionEnter handles the blast.
 */
using UnityEngine;

[System.Serializable]
public class BulletProjectile : MonoBehaviour 
{
    private float TimeToTarget=0.4f;
    private Vector3 targetPos;
	private Animator animator;
// Use this for initialization
    public virtual void Start () 
    {
	   Helicopter_Weapon_Script weaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	   targetPos=weaponScript.CrossHairTargetPos;
	   
	   //if we're aiming too close to the aircraf
	   if(((targetPos - transform.position).sqrMagnitude)<90000)
	   TimeToTarget=0.2f;
	   Vector3 speed = calculateBestThrowSpeed(transform.position, targetPos, TimeToTarget);
	   // VelocityChange applies the speed directly, regardless of mass.
	   rigidbody.AddForce(speed,ForceMode.VelocityChange);
    }
    
   public virtual Vector3 calculateBestThrowSpeed(Vector3 origin, Vector3 target, float timeToTarget) 
   {
    // calculate vectors
    Vector3 toTarget = target - origin;
    Vector3 toTargetXZ = toTarget;
    toTargetXZ.y = 0;

    // calculate xz and y
    float y = toTarget.y;
    float xz = toTargetXZ.magnitude;

    // calculate starting speeds for xz and y. Physics forumulase deltaX = v0 * t + 1/2 * a * t * t
    // where a is "-gravity" but only on the y plane, and a is 0 in xz plane.
    // so xz = v0xz * t + 1/2 * 0 * t * t
    // and y = v0y * t + 1/2 * gravity * t * t
    float t = timeToTarget;
    // Vertical speed needed to cover height y in time t against gravity: with y = -10, t = 0.4 and
    // g = 9.81, this is -25 + 1.96 = -23.04.
    float v0y = y / t + 0.5f * Physics.gravity.magnitude * t;
    // Horizontal speed stays constant because nothing accelerates in xz, so 200 units in 0.4 s
    // needs 500 units per second.
    float v0xz = xz / t;

    // create result vector for calculated starting speeds
    Vector3 result = toTargetXZ.normalized;        // get direction of xz but with magnitude 1
    result *= v0xz;                                // set magnitude of xz to v0xz (starting speed in xz plane)
    result.y = v0y;                                // set magnitude of y to v0y (starting speed of y plane)

    return result;
  }
 
    public virtual void OnCollisionEnter(Collision collision)
    {
	    foreach (ContactPoint contact in collision.contacts)
	    {
		    // Both Destroy calls take effect later, so the blast below still runs, with a smaller
		    // radius of 10 and power of 1000 than the bomb's.
		    Destroy(gameObject);// removing the obj
		    Destroy(this);// removing the script
	
	float radius=10.0F;
	float power=1000.0F;
	Vector3 explosionPos=contact.point;
	Collider[] colliders=Physics.OverlapSphere(explosionPos,radius);
	foreach(Collider hit in colliders)
	if(hit && hit.rigidbody)
	{
		if(hit.name.Equals("Marine_Troop_rifle") || hit.name.Equals("Marine_Troop_RocketGun"))
		{
			SoldiersScript soldier=hit.gameObject.GetComponent("SoldiersScript") as SoldiersScript;
			soldier.Destroyed=true;
		}
		hit.rigidbody.constraints=RigidbodyConstraints.None;
		hit.rigidbody.AddExplosionForce(power,explosionPos,radius,3.0F);
	}
		// One blast a collision, however many contacts it has.
		break;
	}
    }

public virtual void DestroyObject() 
{
	Destroy(gameObject);// removing the obj
	Destroy(this);// removing the script
}
}
