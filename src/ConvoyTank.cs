/*
 * Drives a convoy tank through four waypoints in order and fails the mission if any tank reaches
 * the last one. Update moves Target on to the next waypoint whenever the tank comes within 2 units
 * of one. Hits counted in OnCollisionEnter call Dismantle, which pays the reward, lets physics
 * take over the body, darkens it and removes this component two seconds later. StopMovement is
 * static and shared by every tank, so one tank arriving stops them all.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class ConvoyTank : MonoBehaviour {

	public GameObject Pos1;
	public GameObject Pos2;
	public GameObject Pos3;
	public GameObject Pos4;
	
	public Transform Target;
	public GameObject ExplosionPrefab;
	public int CollisionsCount=0;
	
	
	public Renderer BaseRenderer;
	public Renderer TurretRenderer;
	
	[NonSerialized]
	public static bool StopMovement;
	
	
	private Helicopter_Weapon_Script HelicopterWeaponScript;
	
	public bool Destroyable;
	// Use this for initialization
	void Start ()
{
		
		Target = Pos1.transform;
		
		
		// Every tank resets the shared flag when it starts, which also clears it after a failed
		// attempt.
		StopMovement = false;
		
		Vector3 centerOfMass = rigidbody.centerOfMass;
		// Moves the rigidbody's centre of mass 2 units back along local z.
		centerOfMass.z = -2;
		rigidbody.centerOfMass = centerOfMass;

	
		HelicopterWeaponScript = (Helicopter_Weapon_Script)GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	}
	
	// Update is called once per frame
	void Update ()
{
	
		
		// The checks run in waypoint order and only the first match counts, so Target only ever
		// moves on from the waypoint the tank is within 2 units of.
		if(Vector3.Distance(transform.position, Pos1.transform.position) < 2)
		{
			
			Target= Pos2.transform;
		}
		
		else if(Vector3.Distance(transform.position, Pos2.transform.position) < 2)
		{
			
			Target= Pos3.transform;
		
		}
		
		else if(Vector3.Distance(transform.position, Pos3.transform.position) < 2)
		{
			
			Target= Pos4.transform;
			
		}
		else if(Vector3.Distance(transform.position, Pos4.transform.position) < 2)
		{

			StopMovement = true;
			GamePlayGUI.gameState = GameStates.FAILED;
			// A time scale of zero freezes every Time.deltaTime based movement in the scene.
			Time.timeScale = 0;
		}
		
		if(!StopMovement)
		{
			// rotate torwards targertted attack
			Vector3 dir = Target.position;
		
			Quaternion rotation = Quaternion.LookRotation(dir - transform.position,Vector3.up);
		 	
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3.5f);
		
					
		 	transform.position = Vector3.MoveTowards(transform.position, Target.position, Time.deltaTime *  10);
		
		}
		
		
		
		
	
		
		
		
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		string objectName= collision.gameObject.name;
		if(objectName.Equals("HomingMissilePrefab(Clone)") || objectName.Equals("Bomb(Clone)"))
		{
			Dismantle();
		}
		else if (objectName.Equals("RocketProjectile(Clone)"))
		{
			// Rockets and bullets share one counter: five bullets then one rocket reach 6 and
			// destroy the tank.
			CollisionsCount+=1;
			if(CollisionsCount >=6)
			{
				Dismantle();
			
			}
		}
		else if (objectName.Equals("Bullet(Clone)") )
		{
			
			CollisionsCount+=1;
			
			if(CollisionsCount >=20)
			{
				Dismantle();
				
			}
		}
	} 
	
	
	public void Dismantle ()
	{
		// A wreck is dismantled once; hits that still arrive before StopAnim pay nothing more.
		if(gameObject.tag=="Finish")
			return;
		AppLevelData.doller+=5;
		ExplosionPrefab.SetActive(true);
		gameObject.tag="Finish";
		if(Destroyable)
			HelicopterWeaponScript.UpdateTargetObjects();
		
		// Two seconds after the hit, StopAnim removes only this component, ending driving and hit
		// handling while the wreck stays in the scene.
		Invoke("StopAnim",2);
		// Turning off kinematic mode and clearing constraints lets the upward push below toss the
		// wreck.
		rigidbody.isKinematic=false;
		rigidbody.constraints = RigidbodyConstraints.None;
		rigidbody.AddRelativeForce(Vector3.up*50 );
		
		foreach(Material m in BaseRenderer.materials){
			
			m.SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
			m.SetColor("_SpecColor", new Color(0, 0, 0));
			
		}
		
		foreach(Material m in TurretRenderer.materials){
			
			m.SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
			m.SetColor("_SpecColor", new Color(0, 0, 0));
			
		}
		
		
		
	}
	
	
	
	
	
	public void StopAnim ()
	{	
		
		Destroy(this);
		
	
	}
	
	
	
	public void DestroyGameObject ()
	{	
		
		Destroy (gameObject);
		
	
	}
	
	
	
	
}
