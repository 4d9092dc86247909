/*
 * Flies an enemy helicopter from Pos1 to Pos2, then randomly to Pos31 or Pos32, where it stops and
 * fires at the player about once per second. Missiles and bombs destroy it at once, rockets after
 * 6 combined hits and bullets after 20. Dismantle frees and darkens it, and StopAnim ends the
 * script four seconds later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyHeliAI_TG : MonoBehaviour {
	private Transform mTransform;
	public GameObject Pos1;
	public GameObject Pos2;
	public GameObject Pos31;
	public GameObject Pos32;
	public GameObject Pos4;
	public Transform Target;
	public GameObject ExplosionPrefab;
	public int CollisionsCount;
	private Helicopter_Weapon_Script HelicopterWeaponScript;
	private bool Hit;
	public bool Responsivefire;
	public GameObject BulletPrefab;
	private Transform PlayerTransform;
	public GameObject RocketLauncher;
	private float Delay;
	private bool positionCheck;
	
	public virtual void Awake() => mTransform = transform;

	public virtual void Start() {
		Responsivefire = false;
		positionCheck = false;
		Target = Pos1.transform;
		rigidbody.centerOfMass = new Vector3(rigidbody.centerOfMass.x, rigidbody.centerOfMass.y, -2);
		HelicopterWeaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
		PlayerTransform = GameObject.FindGameObjectWithTag("Player").transform;
	}

	public virtual void Update() {
		// Delay keeps growing during flight, so the first shot goes off in the same frame that
		// Responsivefire turns on.
		Delay += Time.deltaTime;
		if (Vector3.Distance(mTransform.position, Pos1.transform.position) < 2) {
			Target = Pos2.transform;
		} else if (Vector3.Distance(mTransform.position, Pos2.transform.position) < 2) {
			// positionCheck makes the random choice happen once, so the route cannot switch
			// between Pos31 and Pos32 while the helicopter lingers near Pos2.
			if (!positionCheck) {
				positionCheck = true;
				int random = RandomPosition();
				if (random == 1)
					Target = Pos31.transform;
				else if (random == 2)
					Target = Pos32.transform;
			} 
		} else if (Vector3.Distance(mTransform.position, Target.position) < 2) {
			// Reached only after Target is Pos31 or Pos32, because nearness to Pos1 and Pos2 is
			// tested first. Pos4 becomes the target, but movement stops because Responsivefire is
			// now set.
			Target = Pos4.transform;
			Responsivefire = true;
		}

		print(Target);
		if (!Responsivefire) {
			Vector3 targetPos = Target.position;
			Quaternion desiredRotation = Quaternion.LookRotation(targetPos - mTransform.position, Vector3.up);
			mTransform.rotation = Quaternion.Slerp(mTransform.rotation, desiredRotation, Time.deltaTime * 1.5f);
			// Moves at 25.5 units per second.
			mTransform.position = Vector3.MoveTowards(mTransform.position, Target.position, Time.deltaTime * 25.5f);
		} else if (Responsivefire && Delay >= 1) {
			// Resetting to 0 spaces shots at least one second apart, while the helicopter holds
			// its position and heading.
			Delay = 0;
			FireBullet();
		}

		if (Hit)
			mTransform.Rotate(new Vector3(0, 3, 0));
	}
	
	public virtual void OnCollisionEnter(Collision collision) {

		string name = collision.gameObject.name;
		if (name.Equals("HomingMissilePrefab(Clone)") || name.Equals("Bomb(Clone)"))
			Dismantle();
		else if (name.Equals("RocketProjectile(Clone)")) {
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
		Invoke("StopAnim", 4);
		rigidbody.isKinematic = false;
		rigidbody.constraints = RigidbodyConstraints.None;

		Material[] materials = renderer.materials;

		for (var i = 0; i < materials.Length; i++) {
			materials[i].SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
			materials[i].SetColor("_SpecColor", new Color(0, 0, 0));
		}
	}

	public virtual void FireBullet() {
		// The bullet leaves from RocketLauncher but is aimed along the line from the helicopter's
		// own position to the player.
		Quaternion playerrotation = Quaternion.LookRotation(PlayerTransform.position - mTransform.position, Vector3.up);
		Instantiate(BulletPrefab, RocketLauncher.transform.position, playerrotation);
	}
	public virtual void StopAnim() {
		Destroy(this);
		animation.Stop("Fly");
	}
		
	public virtual void DestroyGameObject() => Destroy(gameObject);

	/// <summary>
	/// Integer Range excludes its upper bound, so this returns 1 or 2. The UnityEngine qualifier
	/// avoids a clash with System.Random, which using System brings in.
	/// </summary>
	public virtual int RandomPosition() => UnityEngine.Random.Range(1, 3);
}
