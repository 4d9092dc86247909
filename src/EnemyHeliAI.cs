/*
 * Flies an enemy helicopter round a closed loop of four waypoints and counts weapon hits. Once
 * destroyed, it is handed to physics, darkened, spun and retagged "Finish", and the player's
 * weapon targets are refreshed. Four seconds later its animation stops and the script is removed.
 */
using UnityEngine;

[System.Serializable]
public class EnemyHeliAI : MonoBehaviour {
	
	private Transform mTransform;
	public GameObject Pos1;
	public GameObject Pos2;
	public GameObject Pos3;
	public GameObject Pos4;
	public Transform Target;
	public GameObject ExplosionPrefab;
	public int CollisionsCount;
	private Helicopter_Weapon_Script HelicopterWeaponScript;
	private bool Hit;
	
	public virtual void Awake() => mTransform = transform;

	public virtual void Start() {
		Target = Pos1.transform;
		// Moves the centre of mass to local z = -2, which shapes how the body falls once Dismantle
		// makes it non-kinematic.
		rigidbody.centerOfMass = new Vector3(rigidbody.centerOfMass.x, rigidbody.centerOfMass.y, -2);
		HelicopterWeaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	}
	public virtual void Update() {
		// Within 2 units of a waypoint the next one becomes the target: Pos1 → Pos2 → Pos3 → Pos4
		// → Pos1.
		if (Vector3.Distance(mTransform.position, Pos1.transform.position) < 2) {
			Target = Pos2.transform;
		} else if (Vector3.Distance(mTransform.position, Pos2.transform.position) < 2) {
			Target = Pos3.transform;
		} else if (Vector3.Distance(mTransform.position, Pos3.transform.position) < 2) {
			Target = Pos4.transform;
		} else if (Vector3.Distance(mTransform.position, Pos4.transform.position) < 2) {
			Target = Pos1.transform;
		}
		
		Vector3 targetPos = Target.position;
		Quaternion desiredRotation = Quaternion.LookRotation(targetPos - mTransform.position, Vector3.up);
		mTransform.rotation = Quaternion.Slerp(mTransform.rotation, desiredRotation, Time.deltaTime * 1.5f);
		// Turns toward the target with a Slerp factor of 1.5 per second and moves at 10.5 units
		// per second.
		mTransform.position = Vector3.MoveTowards(mTransform.position, Target.position, Time.deltaTime * 10.5f);
		if (Hit)
			mTransform.Rotate(new Vector3(0, 3, 0));
	}
	
	public virtual void OnCollisionEnter(Collision collision) {

		string name = collision.gameObject.name;
		if (name.Equals("HomingMissilePrefab(Clone)") || name.Equals("Bomb(Clone)"))
			Dismantle();
		else if (name.Equals("RocketProjectile(Clone)")) {
			// Rockets and bullets share one counter. After 19 bullets a single rocket reaches 20 ≥
			// 6 and dismantles, while 5 rockets need 15 more bullets.
			CollisionsCount++;
			if (CollisionsCount >= 6)
				Dismantle();
		} else if (name.Equals("Bullet(Clone)")) {
			CollisionsCount++;
			if (CollisionsCount >= 20)
				Dismantle();
		}
	}

	public virtual void Dismantle() {
		Hit = true;
		ExplosionPrefab.SetActive(true);
		gameObject.tag = "Finish";
		HelicopterWeaponScript.UpdateTargetObjects();
		// StopAnim runs after 4 seconds and removes this script, which ends both the movement and
		// the 3°-per-frame spin in Update.
		Invoke("StopAnim", 4);
		rigidbody.isKinematic = false;
		rigidbody.constraints = RigidbodyConstraints.None;

		Material[] materials = renderer.materials;

		for (var i = 0; i < materials.Length; i++) {
			materials[i].SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
			materials[i].SetColor("_SpecColor", new Color(0, 0, 0));
		}
	}

	public virtual void StopAnim() {
		// Destroy is deferred, so the Fly animation still stops in this call.
		Destroy(this);
		animation.Stop("Fly");
	}

	public virtual void DestroyGameObject() => Destroy(gameObject);
}
