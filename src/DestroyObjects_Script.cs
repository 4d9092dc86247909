/*
 * Turns a ground object into a one-shot target. The first missile, rocket, bullet or bomb hit
 * darkens its materials. For the listed names it also sinks and tilts the object and adds 5 to
 * AppLevelData.doller. It then removes this component, so later hits do nothing. Objects tagged
 * "target" are retagged "Finish" and the player's Helicopter_Weapon_Script is asked to refresh its
 * targets, and bullet hits also spawn explosion_Prefab at the bullet.
 */
using UnityEngine;

[System.Serializable]
public class DestroyObjects_Script : MonoBehaviour {
	private Renderer mainRenderer;
	public GameObject explosion_Prefab;
	public Helicopter_Weapon_Script HelicopterWeaponScript;
	private bool isRotated;

	public virtual void Start() {
		// Falls back to this object's own renderer when no child renderer is found, since
		// ChangeMatColor needs one of them.
		mainRenderer = (Renderer) gameObject.GetComponentInChildren(typeof(Renderer));

		if (!mainRenderer) mainRenderer = renderer;

		// The weapon script is looked up only for "target"-tagged objects, which is also the only
		// case in which SetTag is called and uses it.
		if (gameObject.tag.Equals("target"))
			HelicopterWeaponScript = (Helicopter_Weapon_Script) GameObject.FindGameObjectWithTag("Player").GetComponent("Helicopter_Weapon_Script");
	}

	public virtual void OnCollisionEnter(Collision collision) {
		// Projectiles are recognised by their instantiated clone names, so a renamed prefab would
		// no longer count as a hit.
		if (collision.gameObject.name.Equals("HomingMissilePrefab(Clone)") || collision.gameObject.name.Equals("RocketProjectile(Clone)") || collision.gameObject.name.Equals("Bullet(Clone)") || collision.gameObject.name.Equals("Bomb(Clone)")) {
			if (gameObject.tag.Equals("target"))
				SetTag();
			ChangeMatColor();
			if (gameObject.name.Equals("Barrel") && !isRotated) {
				isRotated = true;
				// Worked case: a Crate moves 2 units down its local y and turns 10° on x and -13°
				// on z. Watchtower and Water_Tower instead sink 0.9 units and turn by (10, 5, 13).
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("BarrelM") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Crate") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Hangar") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Large_Tent") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Military_tent") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Oil_Tank") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Radar_booth") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Sandbag") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Tank_CV") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Tank_ML") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Tank_N1") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Tank_APC") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("TG") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Transport_Chopper") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Watchtower") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -0.9f, 0);
				transform.Rotate(10, 5, 13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Water_Tower") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -0.9f, 0);
				transform.Rotate(10, 5, 13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Wooden_Tower") && !isRotated) {
				isRotated = true;
				transform.Translate(0, -2, 0);
				transform.Rotate(10, 0, -13);
				AppLevelData.doller += 5;
			} else if (gameObject.name.Equals("Barrel"))
				AppLevelData.doller += 5;
			// Removes only this component, and Unity defers that to the end of the frame. The
			// bullet explosion below therefore still spawns in this call, while every later
			// collision is ignored.
			Destroy(this);
		}

		if (collision.gameObject.name.Equals("Bullet(Clone)")) {
			Instantiate(explosion_Prefab, collision.collider.transform.position, transform.rotation);
		}
	}

	public virtual void ChangeMatColor() {
		Material[] materials = mainRenderer.materials;

		for (var i = 0; i < materials.Length; i++) {
			// Renderer.materials gives this renderer its own material instances, so the 0.165 grey
			// and black specular darken only this object and not others sharing the material.
			materials[i].SetColor("_Color", new Color(0.165f, 0.165f, 0.165f, 1));
			materials[i].SetColor("_SpecColor", new Color(0, 0, 0));
		}
	}

	public virtual void SetTag() {
		// The tag changes before the refresh so that the weapon script already sees this object as
		// no longer tagged "target".
		gameObject.tag = "Finish";
		HelicopterWeaponScript.UpdateTargetObjects();
	}

	/// <summary>
	/// Removes the whole GameObject, unlike the Destroy(this) in OnCollisionEnter that strips only
	/// this component.
	/// </summary>
	public virtual void DestroyObject() => Destroy(gameObject);
}
