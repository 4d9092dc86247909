/*
 * Moves a warship toward the object named AircraftCarrier, fires missiles on a timer, takes damage
 * from projectile hits and draws a health bar over itself on screen. Update steers the ship, bobs
 * it and fires missiles; OnCollisionEnter lowers HealthValue and, at zero, sets Exploded once.
 * Once Exploded is set, firing and steering stop and Update sinks the ship each frame, while OnGUI
 * stops drawing the bar.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class BattleShip_Script : MonoBehaviour
{
	
	
	
	private Transform mTransform;
	public Camera mCamera;
	
	
	
	
	private Transform Target;
	private Vector3 TargetPos;
	/// <summary>
	/// Stop distance in world units; Update compares squared lengths, so the ship halts 500 units
	/// from the carrier.
	/// </summary>
	private int DistanceFromTarget = 500;
	public GameObject ExplosionPrefab;
	private int CollisionsCount;
	private Helicopter_Weapon_Script HelicopterWeaponScript;
	private bool Hit;
	private float waveSpeed = 1f;
	public GameObject MissileProjectilePrefab;
	public Transform MissileTube ;
	private float Timer;
	public float Timer_Delay = 3;
	private Texture2D HealthBarTex;
	private Texture2D HealthBarInactiveTex;
	private int HealthValue = 100;
	private float HealthBarWidth ;
	private float HealthBarInPer;
	
	
	private bool Exploded;
	private float SinkSpeed=-1.5f;
	public bool MissileAttack=true;
	
	
	void Awake()
	{
		mTransform = transform;
	}
	
	// Use this for initialization
	void Start ()
	{
		HelicopterWeaponScript = (Helicopter_Weapon_Script)GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
		
	
		Target=GameObject.Find("AircraftCarrier").transform;
		
		// The carrier position is read once here, so the ship heads for where the carrier was at
		// start.
		TargetPos = Target.position;
		
		
		HealthBarInactiveTex = (Texture2D)Resources.Load("GamePlay/HealthBarInactive");
		HealthBarTex = (Texture2D)Resources.Load("GamePlay/HealthBarActiveRed");
		
		HealthBarWidth = Screen.width * 0.05f;
		// Pixels per health point, so 100 health fills the bar: with a screen 1000 pixels wide the
		// bar is 50 pixels, 0.5 per point, and 55 health draws 27.5 pixels.
		HealthBarInPer = HealthBarWidth / 100;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if((TargetPos - mTransform.position).sqrMagnitude >= (DistanceFromTarget * DistanceFromTarget) && Exploded == false)
		{
			
			Quaternion rotation = Quaternion.LookRotation(TargetPos - mTransform.position,Vector3.up);
		 	
			mTransform.rotation = Quaternion.Slerp(mTransform.rotation, rotation, Time.deltaTime * 1.5f);
				
		 	mTransform.position = Vector3.MoveTowards(mTransform.position, TargetPos, Time.deltaTime * 10.5f);
		
		}
		
	
		// While afloat, replaces only the pitch each frame with a sine bob of at most 0.7 degrees,
		// keeping the steered yaw and roll; a sinking ship keeps the tilt SinkShip gives it.
		if(Exploded == false)
		transform.localEulerAngles=new Vector3(0.7f* Mathf.Sin(Time.time * waveSpeed + 1.5f), transform.localEulerAngles.y,
				transform.localEulerAngles.z);
		
		
		
		// Timer keeps counting while MissileAttack is off and is only reset when a missile fires.
		Timer +=Time.deltaTime;
		
		if(Timer >= Timer_Delay && Exploded == false && MissileAttack==true)
		{
			Timer = 0;
			FireMissile();
		}
		
		
		if(Exploded)
			SinkShip();
		
	}
	
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		// Damage is applied for the first contact point only, so a projectile touching at several
		// points in one collision hits once.
		foreach (var contactPoint in collision.contacts)
		{
			if(contactPoint.otherCollider.gameObject.name.Equals("MissileProjectilePrefab(Clone)")
			   || contactPoint.otherCollider.gameObject.name.Equals("HomingMissilePrefab(Clone)") 
			   ||contactPoint.otherCollider.gameObject.name.Equals("RocketProjectile(Clone)"))
			{

				// Each missile, homing missile or rocket contact takes 15 points: 100 health drops
				// to -5 on the seventh.
				HealthValue-= 15;
				// The Exploded check makes the reward, explosions and darkening happen only once
				// even though HealthValue keeps falling below zero.
				if(HealthValue <=0 && Exploded == false)
				{
					Exploded = true;
					gameObject.tag="Finish";
					AppLevelData.doller+=5;
					HelicopterWeaponScript.UpdateTargetObjects();
					// The two explosions sit 10 units apart along world z, not along the ship's
					// heading.
					Instantiate(ExplosionPrefab, transform.position + Vector3.forward*10,Quaternion.identity);
					Instantiate(ExplosionPrefab, transform.position - Vector3.forward*10,Quaternion.identity);
					ChangeMatColor();
				}
				
			}
			if(contactPoint.otherCollider.gameObject.name.Equals("Bullet(Clone)"))
			{

				
				HealthValue--;
				
				if(HealthValue <=0 && Exploded == false)
				{
					Exploded = true;
					gameObject.tag="Finish";
					AppLevelData.doller+=5;
					HelicopterWeaponScript.UpdateTargetObjects();
					Instantiate(ExplosionPrefab, transform.position + Vector3.forward*10,Quaternion.identity);
					Instantiate(ExplosionPrefab, transform.position - Vector3.forward*10,Quaternion.identity);
					ChangeMatColor();
				}
			
			}
			break;
		}
	} 
	
	
	public void FireMissile ()
	{
			// The 180 degree turn about Y launches the missile opposite to the ship's forward
			// axis.
			Quaternion missileRotation= mTransform.rotation * Quaternion.Euler(0, 180, 0);
		 	
			Instantiate(MissileProjectilePrefab, MissileTube.position, missileRotation);
		
	}
	
	
	public void ChangeMatColor()
	{
		Component[] renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
			
			foreach (Renderer r in renderers)
			{
				// Reading Renderer.material gives each renderer its own material copy, so only
				// this ship turns dark grey.
				r.material.SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
				r.material.SetColor("_SpecColor", new Color(0, 0, 0));
				
			}
		
		
	}
	
	
	
    public void SinkShip()
    {       //Implement sinking of battle ship
        transform.Translate(0f, Time.deltaTime * SinkSpeed, 0f);
        transform.Rotate(Time.deltaTime * 1, 0f, Time.deltaTime * 0.5f);
        // This is the x component of the rotation quaternion, not an angle in degrees; past 0.2
        // the ship sinks three times faster.
        if (transform.rotation.x > 0.2f)
           SinkSpeed = -4.5f;
    }
	
	void OnGUI()
	{
		
		// WorldToScreenPoint measures y from the bottom but GUI rectangles from the top, so y is
		// flipped below and raised by 6% of screen height.
		Vector3 screenPos = mCamera.WorldToScreenPoint(transform.position);
		Vector2 pos = new Vector2(screenPos.x, screenPos.y);
		
		if(HealthValue >0)
		{
			GUI.DrawTexture(
				new Rect(pos.x, Screen.height -pos.y - Screen.height*0.06f,
				         Screen.width*0.05f, Screen.width*0.007f),HealthBarInactiveTex);
			
			
			GUI.DrawTexture(
				new Rect(pos.x, Screen.height -pos.y - Screen.height*0.06f,
					HealthBarInPer*HealthValue, Screen.width*0.007f),HealthBarTex);
		}
	
		
	}
	
	
	
}
