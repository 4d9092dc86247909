/*
 * Keeps a friendly ship bobbing until weapon hits drain its health, then sinks it and fails the
 * mission. OnCollisionEnter takes 10 health for each matching contact. At zero health it spawns
 * two explosions, darkens every child renderer and schedules MissionFailed in 6 seconds, and
 * Update switches from the float effect to SinkShip. OnGUI draws a health bar over the ship's
 * screen position while health remains.
 */
using UnityEngine;


[System.Serializable]
public class AircraftCarrier_Script : MonoBehaviour 
{
private Transform mTransform;
public Camera mCamera;
public GameObject ExplosionPrefab;

private int CollisionsCount=0;
private bool Hit;

private float waveSpeed=1f;

private Texture2D HealthBarTex;
private Texture2D HealthBarInactiveTex;
private int HealthValue=100;

private float HealthBarWidth;
private float HealthBarInPer;
private float SinkSpeed=-1.5f;
private bool Destroyed=false;

// Use this for initialization
public virtual void Awake () 
{
	mTransform = transform;
}

public virtual void Start () 
{
	HealthBarInactiveTex=(Texture2D)Resources.Load("GamePlay/HealthBarInactive");
	HealthBarTex=(Texture2D)Resources.Load("GamePlay/HealthBarActive");
	HealthBarWidth=Screen.width*0.05f;
	// Pixels per health point: the bar is 5% of screen width, so on a 1000 px screen it is 50 px
	// and each point is 0.5 px.
	HealthBarInPer=HealthBarWidth/100;
	Destroyed=false;
}

// Update is called once per frame
public virtual void Update () 
{
	if(HealthValue>0)
	ShipFloatEffect();
	else
	SinkShip();
}

public virtual void OnCollisionEnter(Collision collision) 
{
// Health drops for the first contact point only, so one collision removes 10 however many contacts
// it has.
foreach (ContactPoint contact in collision.contacts)
{
// Handle friendly fire
if(
   	contact.otherCollider.gameObject.name.Equals("MissileProjectilePrefab(Clone)")||
     contact.otherCollider.gameObject.name.Equals("HomingMissilePrefab(Clone)")||
     contact.otherCollider.gameObject.name.Equals("RocketProjectile(Clone)")||
     contact.otherCollider.gameObject.name.Equals("Bullet(Clone)")  
  )
   	{
   	if(!Destroyed)
   	{
	 HealthValue-=10;
		if(HealthValue<=0)
	   	{
		// Destroyed latches, so the explosions and MissionFailed are scheduled once even if later
		// hits arrive.
		Destroyed=true;
		//the ship is destroyed, do explosion
		 Instantiate(ExplosionPrefab,transform.position+	Vector3.forward*10, Quaternion.identity);
		 Instantiate(ExplosionPrefab,transform.position-	Vector3.forward*10, Quaternion.identity);
		 ChangeMatColor();
		 Invoke("MissionFailed",6);
	   	} 
	}
   }
   break;
   }
}

public virtual void OnGUI()
{
if(HealthValue>0)
{
	Vector3 screenPos=mCamera.WorldToScreenPoint(transform.position);
	Vector2 Pos=new Vector2(screenPos.x,screenPos.y);
	// Screen-space y runs up while GUI y runs down, hence Screen.height minus Pos.y, and the bar
	// is raised another 10% of screen height.
	GUI.DrawTexture(new Rect(Pos.x,Screen.height-Pos.y-Screen.height*0.10f, Screen.width*0.05f, Screen.width*0.007f),HealthBarInactiveTex);
	// Health 60 at 0.5 px per point draws a 30 px active bar over the 50 px inactive background.
	GUI.DrawTexture(new Rect(Pos.x,Screen.height-Pos.y-Screen.height*0.10f, HealthBarInPer*HealthValue, Screen.width*0.007f),HealthBarTex);
}
}

public virtual void ShipFloatEffect()
{
	// Pitch swings by up to 0.2 degrees over time, while yaw and roll are kept.
	transform.localEulerAngles=new Vector3(0.2f*Mathf.Sin(Time.time*waveSpeed+1.5f),transform.localEulerAngles.y,transform.localEulerAngles.z);
}

public virtual void ChangeMatColor()
{
foreach (Renderer childRenderer in gameObject.GetComponentsInChildren(typeof(Renderer)))
	{
	childRenderer.material.SetColor("_Color",new Color(0.165f,0.165f,0.165f,1));
	childRenderer.material.SetColor("_SpecColor",new Color(0,0,0));
	}
}

public virtual void SinkShip()
{
  transform.Translate(0,Time.deltaTime*SinkSpeed,0);
  transform.Rotate(Time.deltaTime*1,0,Time.deltaTime*0.5f);
  // rotation.x is the quaternion component; once the tilt pushes it past 0.2, the sink speed
  // triples from -1.5 to -4.5 units per second.
  if(transform.rotation.x>0.2f)
  SinkSpeed=-4.5f;
}
public virtual void MissionFailed()
{
	GamePlayGUI.gameState=GameStates.FAILED;
	Time.timeScale=0;
}
public virtual void DestroyObject()
{
Destroy(gameObject);
}
}
