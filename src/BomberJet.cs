/*
 * Flies a jet from the scene's JetStartingPos to the player's crosshair point at its own altitude,
 * then on to JetEndPos, where it destroys itself. It drops ten bombs once it is within 10 units of
 * the aim point. The aim point is read once in Start, so later crosshair moves don't change the
 * run, and the sound plays 4 seconds after spawn.
 */
using UnityEngine;

[System.Serializable]
public class BomberJet : MonoBehaviour 
{
	private Transform mTransform;
	private Transform StartingPos;
	private Transform EndPos;
	private Vector3 TargetPos;
	private Vector3 Destination;
private Helicopter_Weapon_Script HelicopterWeaponScript;

private float Bombing_Timer=0;
private float Bombing_Timer_Delay=0;
private int Bomb_Count=0;

public GameObject Bomb_prefab;
private bool StartFire=false;
// Use this for initialization
public virtual void Awake () 
{
	mTransform = transform;
}

public virtual void Start () 
{
	Bombing_Timer_Delay=0.001f;
	HelicopterWeaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	TargetPos=HelicopterWeaponScript.CrossHairTargetPos;
	// Only x and z come from the crosshair; keeping the jet's y keeps the flight level.
	TargetPos=new Vector3(TargetPos.x,mTransform.position.y,TargetPos.z);
	StartingPos=GameObject.Find("JetStartingPos").transform;
	EndPos=GameObject.Find("JetEndPos").transform;
	Destination=StartingPos.position;
	Invoke("PlaySound",4);
}

// Update is called once per frame
public virtual void Update () 
{
	// Waypoints switch by proximity: 2 units at the start and target points, 1 unit at the end.
	if(Vector3.Distance(mTransform.position,StartingPos.position)<2)
	Destination=TargetPos;
	else if(Vector3.Distance(mTransform.position,TargetPos)<2)
	Destination=EndPos.position;
	else if(Vector3.Distance(mTransform.position,EndPos.position)<1)
	DestroyGameObject();
   
   Quaternion rotation = Quaternion.LookRotation(Destination - mTransform.position, Vector3.up);
   mTransform.rotation=Quaternion.Slerp(mTransform.rotation,rotation,Time.deltaTime*1.5f);
   mTransform.position=Vector3.MoveTowards(mTransform.position,Destination,Time.deltaTime*150.5f);
	
   if(Vector3.Distance(mTransform.position,TargetPos)<10)
   StartFire=true;
   
   Bombing_Timer+=Time.deltaTime;
   // With a 0.001 s delay the timer passes almost every frame, so in effect one bomb drops per
   // frame once firing starts.
   if(Bombing_Timer >=Bombing_Timer_Delay)
   {
		Bombing_Timer=0;//reset bomb timer
	  	if(StartFire)
		if(Bomb_Count<10)
		{
		   // Even bombs drop 2 units below the jet and shift right, odd ones drop at jet height
		   // and shift left, and both step forward 0.9 per bomb in world axes. Bomb 4 lands 3.96
		   // right and 3.6 forward; bomb 3 lands 2.97 left and 2.7 forward.
		   if(Bomb_Count%2==0)
		   {
		   Instantiate(Bomb_prefab, mTransform.position+Vector3.up*-2+Vector3.right*Bomb_Count*0.99f+Vector3.forward*Bomb_Count*0.9f, transform.rotation);
		   }
		   else
		   {
		   Instantiate(Bomb_prefab, mTransform.position+Vector3.up*0+Vector3.right*Bomb_Count*-0.99f+Vector3.forward*Bomb_Count*0.9f, transform.rotation);
		   }
		   Bomb_Count++;
		}
		
	}
   
}

public virtual void PlaySound()
{
   audio.Play();
}
public virtual void DestroyGameObject()
{
Destroy(gameObject);
}
}
