/*
 * On impact, spawns one explosion at the contact, removes the bomb, and pushes every rigidbody
 * within 15 units, marking soldier objects found by name as destroyed.
 */
using UnityEngine;

[System.Serializable]
public class Bomb_Script : MonoBehaviour 
{
    public GameObject explosion_prefab;
    public bool exploded;
	public virtual void OnCollisionEnter(Collision collision)
    {
      foreach (ContactPoint contact in collision.contacts)
	  {
        // Only the first contact point explodes and pushes: the loop ends after it.
        if (exploded == false)
        {
            exploded = true;
            Instantiate(explosion_prefab, contact.point, Quaternion.identity); //add explosion at the collision point
        }
 	    // Destroy takes effect at the end of the frame, so the push below still runs.
 	    DestroyObject();
		
		//simulate an explosion effect
		//we're going to get a list of objects that are close to the center of the explosiona and push them
		float radius=15.0F;
		float power=10000.0F;
		Vector3 explosionPos=contact.point;
		Collider[] colliders=Physics.OverlapSphere(explosionPos,radius);
		foreach(Collider hit in colliders)
		if(hit && hit.rigidbody)
		{
			// Soldiers are recognized by object name, and each must carry a SoldiersScript
			// component.
			if(hit.name.Equals("Marine_Troop_rifle") || hit.name.Equals("Marine_Troop_RocketGun"))
			{
				SoldiersScript soldier=hit.gameObject.GetComponent("SoldiersScript") as SoldiersScript;
				soldier.Destroyed=true;
			}
			// Clearing the constraints lets locked bodies tip over, and the upward modifier of 3
			// lifts them as they are pushed.
			hit.rigidbody.constraints=RigidbodyConstraints.None;
			hit.rigidbody.AddExplosionForce(power,explosionPos,radius,3.0F);
		
		}
		break;
	  }
    }
	
public virtual void DestroyObject()
{
	Destroy(gameObject);
}

}
