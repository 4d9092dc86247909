// Build indices 1 to 8, the missions, one layout for all: the five aircraft of which only the chosen one
// flies, the camera that follows it, the arena and its fence, the mission's GUI and gauges, and the
// targets. The ground targets, the convoy's last leg and the enemy gunship's firing place lie along the
// line ahead of the start, under the crosshair; the ships lie on that line too, the carrier behind.
using UnityEngine;

/// <summary>
/// Builds a mission's scene from code and wires each component's public fields to the objects it
/// needs. Aircraft builds all five aircraft at Start, and they share one bullet template and one
/// rocket template. The one whose name matches AppLevelData.PlayerHelicopter becomes the target of
/// the camera and the gauges. Soldier and Ground place fixed targets, while Vehicle and Enemy make
/// kinematic bodies that Route then moves to their first waypoint. One explosion template is shared
/// by many scripts, and Fire gives each vehicle and enemy its own inactive wreck child.
/// </summary>
public static class MissionScene
{
	/// <summary>
	/// Spawn point shared by every aircraft; the camera and all rotor, gun and rocket mounts are
	/// placed as offsets from it, for example the camera at (0, 40, -10).
	/// </summary>
	public static readonly Vector3 Start = new Vector3(0, 30, 0);

	public static void Build()
	{
		global::Build.Ground();
		Transform centre = global::Build.Object("ArenaCenter", Vector3.zero).transform;
		// A wide box 600 units ahead of the origin, 1200 across and 200 tall; its transform is
		// handed to every aircraft as BlockingFence.
		GameObject fence = global::Build.Box("BlockingFence", new Vector3(0, 30, 600), new Vector3(1200, 200, 4));
		fence.AddComponent<BlockingFenceScript>();

		GameObject cameraObject = global::Build.Object("Main Camera", Start + new Vector3(0, 10, -10));
		// Turned to face Start so the camera looks at the spawn point from the moment it is built,
		// before SmoothFollow gets its target below.
		cameraObject.transform.rotation = Quaternion.LookRotation(Start - cameraObject.transform.position);
		Camera camera = cameraObject.AddComponent<Camera>();
		SmoothFollow follow = cameraObject.AddComponent<SmoothFollow>();
		follow.height = 10;

		// This one explosion template feeds the rockets, ground targets, rifle bullets, ships,
		// missiles and bombs below.
		GameObject explosion = global::Build.Explosion();
		GameObject bullet = Projectile("Bullet", 0.3f);
		bullet.AddComponent<BulletProjectile>();
		GameObject rocket = Projectile("RocketProjectile", 0.5f);
		rocket.AddComponent<RocketProjectile>().explosion_Prefab = explosion;

		// AppLevelData.PlayerHelicopter must equal one of MainMenuScene.Aircraft; if none matches,
		// player stays null and setting follow.target throws.
		GameObject player = null;
		foreach (string name in MainMenuScene.Aircraft)
		{
			GameObject aircraft = Aircraft(name, camera, centre, fence.transform, bullet, rocket);
			if (name == AppLevelData.PlayerHelicopter)
				player = aircraft;
		}
		follow.target = player.transform;

		GameObject gamePlay = global::Build.Object("GamePlay", Vector3.zero);
		gamePlay.AddComponent<GamePlayGUI>();
		gamePlay.AddComponent<SceneHandler>();
		gamePlay.AddComponent<In_Game_Instruction_Script>();
		Dashboard_Gauges_Script gauges = gamePlay.AddComponent<Dashboard_Gauges_Script>();
		gauges.player_gameobject = player;
		gauges.altimeter_texture = global::Build.Art("GamePlay/altimeter");
		// Eleven throttle frames, loaded as GamePlay/throttle0 to GamePlay/throttle10.
		gauges.throttle_texture = new Texture[11];
		for (int i = 0; i < gauges.throttle_texture.Length; i++)
			gauges.throttle_texture[i] = global::Build.Art("GamePlay/throttle" + i);

		// Each of these is tagged "target", so it counts toward the total that UpdateTargetObjects
		// recounts when deciding whether the mission is complete.
		Soldier(new Vector3(4, 1, 30));
		Soldier(new Vector3(-4, 1, 36));
		Ground("Barrel", new Vector3(0, 1, 70), new Vector3(2, 2, 2), explosion);
		Ground("Crate", new Vector3(0, 1, 100), new Vector3(3, 2, 3), explosion);
		Ground("Watchtower", new Vector3(0, 5, 130), new Vector3(4, 10, 4), explosion);
		Ground("Oil_Tank", new Vector3(0, 2, 160), new Vector3(6, 4, 6), explosion);

		// Vehicle builds the truck at the origin; Route then moves it to its first waypoint, (60,
		// 2, 900), with (0, 2, 860), (0, 2, 700) and (0, 2, -560) as the next three.
		GameObject truck = Vehicle("Truck", new Vector3(5, 4, 16));
		Truck truckScript = truck.AddComponent<Truck>();
		GameObject[] truckRoute = Route("TruckPos", truck, new Vector3(60, 2, 900), new Vector3(0, 2, 860), new Vector3(0, 2, 700), new Vector3(0, 2, -560));
		truckScript.Pos1 = truckRoute[0];
		truckScript.Pos2 = truckRoute[1];
		truckScript.Pos3 = truckRoute[2];
		truckScript.Pos4 = truckRoute[3];
		truckScript.ExplosionPrefab = Fire(truck);
		// The Renderer that Build.Box added through Solid.
		truckScript.BaseRenderer = truck.renderer;
		truckScript.Destroyable = true;

		GameObject tank = Vehicle("ConvoyTank", new Vector3(5, 4, 12));
		ConvoyTank tankScript = tank.AddComponent<ConvoyTank>();
		GameObject[] tankRoute = Route("TankPos", tank, new Vector3(-40, 2, 500), new Vector3(0, 2, 480), new Vector3(0, 2, 400), new Vector3(0, 2, -560));
		tankScript.Pos1 = tankRoute[0];
		tankScript.Pos2 = tankRoute[1];
		tankScript.Pos3 = tankRoute[2];
		tankScript.Pos4 = tankRoute[3];
		tankScript.ExplosionPrefab = Fire(tank);
		tankScript.BaseRenderer = tank.renderer;
		// A child with its own Renderer, 2 above the tank; Route has already moved the tank, so
		// the turret starts at (-40, 4, 500).
		GameObject turret = global::Build.Object("Turret", tank.transform.position + Vector3.up * 2, tank.transform);
		tankScript.TurretRenderer = turret.AddComponent<Renderer>();
		tankScript.Destroyable = true;

		GameObject patrol = Enemy("EnemyHeli");
		EnemyHeliAI patrolScript = patrol.AddComponent<EnemyHeliAI>();
		// Four corners at x = -40 and x = 40; Route makes the last corner point back to the first,
		// closing the loop.
		GameObject[] loop = Route("HeliPos", patrol, new Vector3(-40, 10, 20), new Vector3(40, 10, 20), new Vector3(40, 20, 10), new Vector3(-40, 20, 10));
		patrolScript.Pos1 = loop[0];
		patrolScript.Pos2 = loop[1];
		patrolScript.Pos3 = loop[2];
		patrolScript.Pos4 = loop[3];
		patrolScript.ExplosionPrefab = Fire(patrol);

		GameObject gunship = Enemy("EnemyHeliTG");
		EnemyHeliAI_TG gunshipScript = gunship.AddComponent<EnemyHeliAI_TG>();
		// The gunship begins far off at (200, 25, 300), and its last two waypoints sit close to
		// the spawn point.
		GameObject[] approach = Route("TGPos", gunship, new Vector3(200, 25, 300), new Vector3(60, 20, 120), new Vector3(0, 14, 16), new Vector3(0, 12, 18));
		gunshipScript.Pos1 = approach[0];
		gunshipScript.Pos2 = approach[1];
		gunshipScript.Pos31 = approach[2];
		gunshipScript.Pos32 = approach[3];
		// Pos4 and Pos31 are the same waypoint object, approach[2], at (0, 14, 16).
		gunshipScript.Pos4 = approach[2];
		gunshipScript.ExplosionPrefab = Fire(gunship);
		gunshipScript.RocketLauncher = global::Build.Object("RocketLauncher", gunship.transform.position + new Vector3(0, 3, 0), gunship.transform);
		GameObject rifleBullet = Projectile("RifleBullet", 0.2f);
		rifleBullet.AddComponent<Rifle_Bullet_Script>().explosion_Prefab = explosion;
		gunshipScript.BulletPrefab = rifleBullet;

		// The carrier is tagged "Allied", not "target", so UpdateTargetObjects does not count it;
		// the battleship below is tagged "target" and does count.
		GameObject carrier = global::Build.Box("AircraftCarrier", new Vector3(0, 3, -300), new Vector3(20, 6, 100), "Allied");
		AircraftCarrier_Script carrierScript = carrier.AddComponent<AircraftCarrier_Script>();
		carrierScript.mCamera = camera;
		carrierScript.ExplosionPrefab = explosion;
		GameObject ship = global::Build.Box("BattleShip", new Vector3(0, 3, 450), new Vector3(16, 8, 80), "target");
		BattleShip_Script shipScript = ship.AddComponent<BattleShip_Script>();
		shipScript.mCamera = camera;
		shipScript.ExplosionPrefab = explosion;
		shipScript.Timer_Delay = 8;
		// A child 6 above and 30 behind the ship's centre, which places it at (0, 9, 420).
		shipScript.MissileTube = global::Build.Object("MissileTube", ship.transform.position + new Vector3(0, 6, -30), ship.transform).transform;
		GameObject missile = Projectile("MissileProjectilePrefab", 0.5f);
		missile.AddComponent<MissileProjectile>().explosion_Prefab = explosion;
		shipScript.MissileProjectilePrefab = missile;

		GameObject bomber = global::Build.Object("BomberJet", new Vector3(-300, 50, -300));
		bomber.AddComponent<AudioSource>();
		// The jet's start and end markers are plain named objects; no field here refers to them.
		global::Build.Object("JetStartingPos", new Vector3(-100, 50, -100));
		global::Build.Object("JetEndPos", new Vector3(300, 50, 400));
		GameObject bomb = Projectile("Bomb", 0.5f);
		bomb.AddComponent<Bomb_Script>().explosion_prefab = explosion;
		bomber.AddComponent<BomberJet>().Bomb_prefab = bomb;

		GameObject flyby = global::Build.Object("F16_Flyby", new Vector3(-600, 80, 60));
		flyby.AddComponent<AudioSource>();
		flyby.AddComponent<F16Flyby>();
		global::Build.Object("F16Pos1", new Vector3(-200, 80, 60));
		global::Build.Object("F16Pos2", new Vector3(600, 80, 60));
	}

	/// <summary>
	/// Builds one aircraft at Start: a ball of radius 3 tagged "Player", a body of mass 1000 under
	/// gravity, and flight and weapon scripts that share the one camera. Mounts are world positions
	/// offset from Start and are parented so they move with it; for example, GunPos sits at (0, 29,
	/// 4).
	/// </summary>
	private static GameObject Aircraft(string name, Camera camera, Transform centre, Transform fence, GameObject bullet, GameObject rocket)
	{
		GameObject aircraft = global::Build.Ball(name, Start, 3, "Player");
		global::Build.Body(aircraft, 1000, false);
		Helicopter_Script flight = aircraft.AddComponent<Helicopter_Script>();
		flight.main_Rotor_GameObject = global::Build.Object("MainRotor", Start + Vector3.up * 2, aircraft.transform);
		flight.tail_Rotor_GameObject = global::Build.Object("TailRotor", Start + new Vector3(0, 1, -6), aircraft.transform);
		flight.mCamera = camera;
		flight.CenterPosition = centre;
		flight.BlockingFence = fence;
		Helicopter_Weapon_Script weapons = aircraft.AddComponent<Helicopter_Weapon_Script>();
		weapons.mCamera = camera;
		weapons.BulletPrefab = bullet;
		weapons.RocketPrefab = rocket;
		weapons.GunPos = global::Build.Object("GunPos", Start + new Vector3(0, -1, 4), aircraft.transform).transform;
		weapons.RocketPos = global::Build.Object("RocketPos", Start + new Vector3(0, 0, 5), aircraft.transform).transform;
		return aircraft;
	}

	// A projectile prefab: a small ball thrown by physics; the caller adds its script.
	private static GameObject Projectile(string name, float radius)
	{
		// Placed at the origin with mass 1 and gravity on; the caller gets whatever Host.Prefab
		// returns.
		GameObject projectile = global::Build.Ball(name, Vector3.zero, radius);
		global::Build.Body(projectile, 1, false);
		return Host.Prefab(projectile);
	}

	private static void Soldier(Vector3 position)
	{
		GameObject soldier = global::Build.Ball("Marine_Troop_rifle", position, 1, "target");
		// FreezePosition holds the soldier in place while its body stays non-kinematic and its
		// rotation stays free.
		global::Build.Body(soldier, 80, false).constraints = RigidbodyConstraints.FreezePosition;
		soldier.AddComponent<SoldiersScript>();
	}

	private static void Ground(string name, Vector3 position, Vector3 size, GameObject explosion)
	{
		GameObject target = global::Build.Box(name, position, size, "target");
		target.AddComponent<DestroyObjects_Script>().explosion_Prefab = explosion;
	}

	private static GameObject Vehicle(string name, Vector3 size)
	{
		// Kinematic, with mass 2000, and placed at the origin; callers rely on Route to move it to
		// its first waypoint.
		GameObject vehicle = global::Build.Box(name, Vector3.zero, size, "target");
		global::Build.Body(vehicle, 2000, true);
		return vehicle;
	}

	private static GameObject Enemy(string name)
	{
		// Radius 2.5, tagged "target", kinematic with mass 500, and given an Animation component.
		GameObject enemy = global::Build.Ball(name, Vector3.zero, 2.5f, "target");
		global::Build.Body(enemy, 500, true);
		enemy.AddComponent<Animation>();
		return enemy;
	}

	// The burning wreck a vehicle shows once it is dismantled.
	private static GameObject Fire(GameObject vehicle)
	{
		// Callers run this after Route, so the wreck starts at the vehicle's first waypoint; as a
		// child it then moves with the vehicle.
		GameObject fire = global::Build.Object(vehicle.name + "Explosion", vehicle.transform.position, vehicle.transform);
		fire.SetActive(false);
		return fire;
	}

	// Waypoints marked with gizmos, each pointing at the next; the object that follows them starts at the first.
	private static GameObject[] Route(string name, GameObject follower, params Vector3[] points)
	{
		// Needs at least one point, since an empty array makes points[0] throw; the follower is
		// moved here before any waypoint object exists.
		follower.transform.position = points[0];
		GameObject[] route = new GameObject[points.Length];
		for (int i = 0; i < points.Length; i++)
			route[i] = global::Build.Object(name + (i + 1), points[i]);
		for (int i = 0; i < points.Length; i++)
			route[i].AddComponent<PosGizmos>().NextPosTm = route[(i + 1) % points.Length].transform;
		return route;
	}
}
