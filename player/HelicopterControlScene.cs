// The slider-flown aircraft: HelicopterControlScript on an object above the ground, which its two sliders
// turn and move, the camera following it, and a missile without gravity that MissileHit thrusts along
// its nose, pointed at the vehicle whose name MissileHit looks up.
using UnityEngine;

public static class HelicopterControlScene
{
	public static void Build()
	{
		global::Build.Ground();
		GameObject craft = global::Build.Object("Helicopter", new Vector3(0, 20, 0));
		craft.AddComponent<HelicopterControlScript>();

		GameObject cameraObject = global::Build.Object("Main Camera", new Vector3(0, 30, -10));
		cameraObject.AddComponent<Camera>();
		SmoothFollow follow = cameraObject.AddComponent<SmoothFollow>();
		follow.target = craft.transform;
		follow.height = 10;

		GameObject vehicle = global::Build.Box("mrap_cougar4x4_veh", new Vector3(300, 2, 300), new Vector3(3, 3, 6));
		GameObject missile = global::Build.Ball("Missile", new Vector3(-100, 20, 300), 0.5f);
		missile.transform.rotation = Quaternion.LookRotation(vehicle.transform.position - missile.transform.position);
		global::Build.Body(missile, 1, false, false);
		missile.AddComponent<MissileHit>();
	}
}
