// Build index 0, the intro: the aircraft flies its waypoints and fires its two homing missiles at a
// ground target, then the title fades in and the main menu loads.
using UnityEngine;

/// <summary>
/// Lays out the intro's stage and fills the fields of a HelicopterAnim on the aircraft: four
/// waypoint objects ahead of it, rotor and weapon mounts as its children, and two missile templates
/// whose MissileScript targets a bunker tagged "target". Missile builds each template as a
/// gravity-free physics ball with a ParticleSystem and its own explosion prefab, then leaves it
/// inactive.
/// </summary>
public static class IntroScene
{
	public static void Build()
	{
		global::Build.Ground();
		GameObject target = global::Build.Box("Bunker", new Vector3(0, 3, 160), new Vector3(12, 6, 12), "target");
		GameObject heli = global::Build.Object("Helicopter", new Vector3(0, 50, -300));
		HelicopterAnim anim = heli.AddComponent<HelicopterAnim>();
		anim.Pos1 = global::Build.Object("Pos1", new Vector3(0, 50, -200));
		anim.Pos2 = global::Build.Object("Pos2", new Vector3(0, 50, -100));
		anim.Pos3 = global::Build.Object("Pos3", new Vector3(0, 50, 0));
		anim.Pos4 = global::Build.Object("Pos4", new Vector3(0, 60, 400));
		// Each mount is placed at a world position offset from the aircraft and then parented to
		// it; for example, the main rotor sits at (0, 52, -300).
		anim.MainRotor = global::Build.Object("MainRotor", heli.transform.position + Vector3.up * 2, heli.transform).transform;
		anim.TailRotor = global::Build.Object("TailRotor", heli.transform.position + Vector3.back * 6, heli.transform).transform;
		anim.RightWeapon = global::Build.Object("RightWeapon", heli.transform.position + new Vector3(2, -1, 1), heli.transform).transform;
		anim.LeftWeapon = global::Build.Object("LeftWeapon", heli.transform.position + new Vector3(-2, -1, 1), heli.transform).transform;
		anim.RocketPrefabR = Missile("HomingMissileR", target.transform);
		anim.RocketPrefabL = Missile("HomingMissileL", target.transform);
	}

	private static GameObject Missile(string name, Transform target)
	{
		GameObject missile = global::Build.Ball(name, Vector3.zero, 0.5f);
		global::Build.Body(missile, 1, false, false);
		MissileScript script = missile.AddComponent<MissileScript>();
		script.target = target;
		script.explosion_Prefab = global::Build.Explosion();
		script.smokePrefab = missile.AddComponent<ParticleSystem>();
		// Left inactive so the template itself does not run or collide in the scene.
		missile.SetActive(false);
		return missile;
	}
}
