/*
 * Drives the truck through four waypoint objects in order and fails the mission when it reaches
 * the last one, while hits from named projectiles count toward dismantling it. Start aims at the
 * first waypoint and lowers the center of mass, Update moves to the next target and steers toward
 * it, and OnCollisionEnter counts hits and calls Dismantle. Dismantle pays money, darkens the
 * materials and releases the body to physics, and two seconds later StopAnim removes this script
 * so the truck stops driving.
 */
using UnityEngine;

[System.Serializable]
public class Truck : MonoBehaviour 
{

public GameObject Pos1;
public GameObject Pos2;
public GameObject Pos3;
public GameObject Pos4;
/// <summary>
/// Current waypoint; it starts as Pos1 and only moves forward through Pos2 to Pos4.
/// </summary>
private Transform Target;

public GameObject ExplosionPrefab;
private int CollisionsCount=0;

public Renderer BaseRenderer;
/// <summary>
/// This is static, so every Truck shares it: one truck reaching Pos4 halts them all, and each Start
/// resets it to false.
/// </summary>
[System.NonSerialized] public static  bool StopMovement;
private Helicopter_Weapon_Script HelicopterWeaponScript;
public  bool Destroyable;

// Use this for initialization
public virtual  void Start () 
{
	Target=Pos1.transform;
	StopMovement=false;
	//make the rigidbody centerofmass towards the back so it always stays on the ground
	float Zoffset=-2;
	Vector3 centerOfMass=GetComponent<Rigidbody>().centerOfMass;
	centerOfMass.z=Zoffset;
	GetComponent<Rigidbody>().centerOfMass=centerOfMass;
	
	HelicopterWeaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
}

// Update is called once per frame
public virtual  void Update () 
{
	//ordering the vehicle on the road
	if(Vector3.Distance(transform.position,Pos1.transform.position)<2)
		Target=Pos2.transform;
	else if(Vector3.Distance(transform.position,Pos2.transform.position)<2)
		Target=Pos3.transform;
	else if(Vector3.Distance(transform.position,Pos3.transform.position)<2)
		Target=Pos4.transform;
	else if(Vector3.Distance(transform.position,Pos4.transform.position)<2)
	{
		// Coming within 2 units of Pos4 fails the mission and freezes the game by setting
		// timeScale to 0.
		StopMovement=true;
		GamePlayGUI.gameState=GameStates.FAILED;
		Time.timeScale=0;
	}
	
	if(!StopMovement)
	{
	   Vector3 relativePos = Target.position;
	   Quaternion rotation = Quaternion.LookRotation(relativePos - transform.position, Vector3.up);
	   transform.rotation=Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*3.5f);
	   transform.position=Vector3.MoveTowards(transform.position,Target.position,Time.deltaTime*25.5f);
	}
}

public virtual  void OnCollisionEnter(Collision collision) 
{
	string ObjectName=collision.gameObject.name;
	if(ObjectName.Equals("HomingMissilePrefab(Clone)") || ObjectName.Equals("Bomb(Clone)"))
	Dismantle();
	else if(ObjectName.Equals("RocketProjectile(Clone)"))
	{
	    // Rockets and bullets share one counter, so 5 bullet hits followed by 1 rocket make 6 and
	    // dismantle the truck at the rocket threshold.
	    CollisionsCount++;
		if(CollisionsCount>=6)
		Dismantle();
	}
	else
	if(ObjectName.Equals("Bullet(Clone)"))
	{
	CollisionsCount++;
		if(CollisionsCount>=20)
		Dismantle();
	}
}

public virtual  void Dismantle() 
{
	// A wreck is dismantled once; hits that still arrive before StopAnim pay nothing more.
	if(gameObject.tag=="Finish")
		return;
	AppLevelData.doller+=5;
	ExplosionPrefab.SetActive(true);
	gameObject.tag="Finish";
	
	if(Destroyable)
	HelicopterWeaponScript.UpdateTargetObjects();
	
	// StopAnim destroys only this component, leaving the wreck in the scene with Update no longer
	// running.
	Invoke("StopAnim",2);
	GetComponent<Rigidbody>().isKinematic=false;
	GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
	
	GetComponent<Rigidbody>().AddRelativeForce(	Vector3.up*50);
	for(int j=0;j<BaseRenderer.materials.Length;j++)
	{
	BaseRenderer.materials[j].SetColor("_Color",new Color(0.165f,0.165f,0.165f,1));
	BaseRenderer.materials[j].SetColor("_SpecColor",new Color(0,0,0));
	}
}

public virtual  void StopAnim() 
{
Destroy(this);

}

public virtual  void DestroyGameObject() 
{
Destroy(gameObject);
}
}
