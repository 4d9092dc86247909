// Tests of a mission as the player's scene builds it: the player's flight, touch controls and weapons, the
// targets and enemies, the ships, the air support, the mission's end, the instruments and the small parts.
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
	// The touch zones, in pixels from the top left of the 1280 x 720 screen.
	private static readonly Vector2 ForwardZone = new Vector2(134, 565);
	/// <summary>
	/// Backward lies below forward at the left; the rocket and bullet zones lie at the bottom
	/// right.
	/// </summary>
	private static readonly Vector2 BackwardZone = new Vector2(134, 662);
	private static readonly Vector2 RocketZone = new Vector2(998, 670);
	private static readonly Vector2 BulletZone = new Vector2(1165, 662);
	/// <summary>
	/// The colour a wrecked target's material is expected to take.
	/// </summary>
	private static readonly Color Dark = new Color(0.165f, 0.165f, 0.165f, 1);
	/// <summary>
	/// The eight targets DestroyGroundAndAirTargets bombs once each; with the battleship and the
	/// two soldiers they make up the mission's eleven.
	/// </summary>
	private static readonly string[] GroundAndAirTargets = { "Barrel", "Crate", "Watchtower", "Oil_Tank", "Truck", "ConvoyTank", "EnemyHeli", "EnemyHeliTG" };

	private static void Frame()
	{
		Game.Run(Host.FrameStep);
	}

	/// <summary>
	/// Puts a finger down on a zone's point and runs a frame so the touch is seen.
	/// </summary>
	private static void Touch(int finger, Vector2 zone)
	{
		Host.Touch(finger, zone.x, zone.y);
		Frame();
	}

	private static void Release(int finger)
	{
		Host.Release(finger);
		Frame();
	}

	/// <summary>
	/// Passes when actual lies in the inclusive range expected ± within.
	/// </summary>
	private static void Near(float expected, float actual, float within)
	{
		Assert.InRange(actual, expected - within, expected + within);
	}

	private static Helicopter_Weapon_Script Weapons()
	{
		return Game.Player().GetComponent<Helicopter_Weapon_Script>();
	}

	/// <summary>
	/// Every object the host holds with exactly this name, which covers all clones of a prefab.
	/// </summary>
	private static GameObject[] All(string name)
	{
		return Host.Objects().Where(o => o.name == name).ToArray();
	}

	// Bodies named as a projectile, thrown onto an object from just above it.
	private static void Hit(string target, string projectile, int count = 1)
	{
		// Each body falls 4 units at 50 a second, which takes 0.08 s, so the 0.1 s run lets every
		// hit land.
		Vector3 at = GameObject.Find(target).transform.position;
		for (int i = 0; i < count; i++)
			Game.Throw(projectile, at + Vector3.up * 4, at);
		Game.Run(0.1f);
	}

	// Holds the bullets zone while the bullets' blasts at the crosshair point reach both soldiers.
	private static void Shoot(float seconds)
	{
		// Uses finger 9, a number no other helper here uses.
		Touch(9, BulletZone);
		Game.Run(seconds);
		Release(9);
	}

	private static void DestroyGroundAndAirTargets()
	{
		foreach (string target in GroundAndAirTargets)
			Hit(target, "Bomb(Clone)");
	}

	// Seven rockets of 15 each use up the battleship's 100 health.
	private static void SinkBattleShip()
	{
		Hit("BattleShip", "RocketProjectile(Clone)", 7);
	}

	/// <summary>
	/// Putting the truck on its last waypoint is expected to fail the mission within one frame.
	/// </summary>
	private static void FailByTruckArrival()
	{
		GameObject.Find("Truck").transform.position = GameObject.Find("TruckPos4").transform.position;
		Frame();
	}

	/// <summary>
	/// The bar's left edge sits at the ship's screen x. Its top is the ship's screen y flipped to
	/// GUI coordinates (720 - y) and then raised by a fraction of the height, so 0.06 lifts it 43.2
	/// pixels.
	/// </summary>
	private static void AssertHealthBar(GameObject ship, string texture, float raised)
	{
		Vector3 screen = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(ship.transform.position);
		GuiCall bar = Game.Drawn("DrawTexture", texture).Single();
		Near(screen.x, bar.rect.x, 0.5f);
		Near(720 - screen.y - 720 * raised, bar.rect.y, 0.5f);
		// full health fills 5% of the screen's width, drawn over the bar's background
		Near(64, bar.rect.width, 0.5f);
		// The inactive background must start at the same corner as the bar; 64 pixels is 0.05 ×
		// 1280.
		Assert.Contains(Game.Drawn("DrawTexture", "GamePlay/HealthBarInactive"), c => c.rect.x == bar.rect.x && c.rect.y == bar.rect.y);
	}

	[Fact]
	public void Flight_OnlyTheChosenAircraftFlies_TouchAndTiltSteerIt_TheCameraFollows_RotorsSpin()
	{
		// With Mi24 chosen, only the Mi24 is in the scene, and it is the player.
		Game.Start("Mission1", "Mi24");
		GameObject heli = Game.Player();
		Assert.Equal("Mi24", heli.name);
		Assert.Null(GameObject.Find("Gunship"));
		Assert.Null(GameObject.Find("F16"));
		Helicopter_Script flight = heli.GetComponent<Helicopter_Script>();
		Transform camera = GameObject.Find("Main Camera").transform;
		Frame();
		// The rotor rotations are taken after one frame; after a second of flight each must differ
		// by more than a degree.
		Quaternion rotor = flight.main_Rotor_GameObject.transform.localRotation;
		Quaternion tail = flight.tail_Rotor_GameObject.transform.localRotation;
		Touch(1, ForwardZone);
		Game.Run(1);
		Release(1);
		// 40 units a second along the nose, at a steady height
		Near(40, heli.transform.position.z, 3);
		Near(30, heli.transform.position.y, 0.5f);
		// The camera trails the aircraft by about 10 units in z.
		Near(10, heli.transform.position.z - camera.position.z, 2);
		Assert.True(Quaternion.Angle(rotor, flight.main_Rotor_GameObject.transform.localRotation) > 1);
		Assert.True(Quaternion.Angle(tail, flight.tail_Rotor_GameObject.transform.localRotation) > 1);
		float z = heli.transform.position.z;
		Touch(2, BackwardZone);
		Game.Run(1);
		Release(2);
		// back at 20 a second
		Near(z - 20, heli.transform.position.z, 3);
		// A small x tilt and a 0.5 y tilt during forward flight should make the aircraft climb and
		// turn right, and raise the camera.
		Host.Tilt(new Vector3(0.05f, 0.5f, 0));
		Touch(1, ForwardZone);
		Game.Run(1);
		Release(1);
		// the camera climbs towards 10 + 20 for each unit of tilt over the aircraft
		Assert.True(camera.position.y - heli.transform.position.y > 15);
		Host.Tilt(Vector3.zero);
		// The aircraft started at height 30, so more than 31.5 shows the climb, and a nose x above
		// 0.4 shows the turn.
		Assert.True(heli.transform.position.y > 31.5f);
		Assert.True(heli.transform.forward.x > 0.4f);
		// After the turn, the camera's horizontal distance from the aircraft is still about 10.
		Near(10, Vector3.Distance(new Vector3(heli.transform.position.x, 0, heli.transform.position.z), new Vector3(camera.position.x, 0, camera.position.z)), 2);
		// a climb past the top of the height band can still be undone by a dive
		heli.transform.position = new Vector3(0, 59.9f, 0);
		Host.Tilt(new Vector3(0, 0.5f, 0));
		Touch(1, ForwardZone);
		Game.Run(0.5f);
		Assert.True(heli.transform.position.y >= 60);
		Host.Tilt(new Vector3(0, -0.5f, 0));
		Game.Run(0.5f);
		Release(1);
		Assert.True(heli.transform.position.y < 59.5f);
		// a strong tilt either way drives the rotor alike
		Host.Tilt(new Vector3(-0.9f, 0, 0));
		Frame();
		float left = flight.rotor_Velocity;
		Host.Tilt(new Vector3(0.9f, 0, 0));
		Frame();
		// This is exact equality: a tilt of -0.9 and one of 0.9 on x must give the very same rotor
		// velocity.
		Assert.Equal(left, flight.rotor_Velocity);
		Host.Tilt(Vector3.zero);
	}

	[Fact]
	public void Boundary_PastSixHundredUnits_ShowsTheFenceRaisesDragAndRestartsFourSecondsLater()
	{
		Game.Start("Mission3");
		GameObject heli = Game.Player();
		Renderer fence = GameObject.Find("BlockingFence").renderer;
		Frame();
		Assert.False(fence.enabled);
		// 650 from the arena's centre and clear of the fence's own collider
		heli.transform.position = new Vector3(0, 30, 650);
		Touch(1, ForwardZone);
		Game.Run(0.1f);
		Release(1);
		Assert.True(fence.enabled);
		// While out of bounds the drag is 50, so the short forward touch leaves z within 0.5 of
		// 650.
		Assert.Equal(50, heli.rigidbody.drag);
		Near(650, heli.transform.position.z, 0.5f);
		// 0.1 + 3.7 = 3.8 s after the crossing the player is still the same object; after 0.4 s
		// more, past four seconds, the mission has reloaded with a new player.
		Game.Run(3.7f);
		Assert.Same(heli, Game.Player());
		Game.Run(0.4f);
		Assert.Equal("Mission3", Application.loadedLevelName);
		Assert.NotSame(heli, Game.Player());
		// The new player starts at MissionScene.Start, and the fence is hidden again.
		Assert.Equal(MissionScene.Start, Game.Player().transform.position);
		Assert.False(GameObject.Find("BlockingFence").renderer.enabled);
	}

	[Fact]
	public void Boundary_BlocksOnlyTheWayOut_TheOtherWayFliesBackInFreely()
	{
		// The check runs once past each end, at z +650 and at z -650. The way out is forward on
		// the plus side and backward on the minus side.
		foreach (float side in new[] { 1f, -1f })
		{
			Game.Start("Mission3");
			GameObject heli = Game.Player();
			Frame();
			heli.transform.position = new Vector3(0, 30, 650 * side);
			Touch(1, side > 0 ? ForwardZone : BackwardZone);
			Game.Run(0.1f);
			Release(1);
			Assert.Equal(50, heli.rigidbody.drag);
			// one restart for the crossing, not one for each step out there
			Assert.Single(All("WaitThenExecute"));
			// Flying the other way for a second must clear the drag and hide the fence.
			Touch(1, side > 0 ? BackwardZone : ForwardZone);
			Game.Run(1);
			Release(1);
			Assert.Equal(0, heli.rigidbody.drag);
			Assert.False(GameObject.Find("BlockingFence").renderer.enabled);
			// back in at 20 a second, forward in at 40
			Near(side > 0 ? 630 : 610, Mathf.Abs(heli.transform.position.z), 3);
		}
	}

	[Fact]
	public void TouchZones_SetTheirFlagWhileHeld_AndClearItOnRelease()
	{
		Game.Start("Mission1");
		// Each zone is held for 0.2 s; its static flag must be set then and cleared by the release
		// frame.
		AssertZone(ForwardZone, () => Helicopter_Script.moveForward);
		AssertZone(BackwardZone, () => Helicopter_Script.moveBackward);
		AssertZone(RocketZone, () => Helicopter_Weapon_Script.fireRockets);
		AssertZone(BulletZone, () => Helicopter_Weapon_Script.fireBullets);
	}

	/// <summary>
	/// Uses finger 1 for every zone, so each check starts from a released finger.
	/// </summary>
	private static void AssertZone(Vector2 zone, System.Func<bool> flag)
	{
		Touch(1, zone);
		Game.Run(0.2f);
		Assert.True(flag());
		Release(1);
		Assert.False(flag());
	}

	[Fact]
	public void TouchTracker_EachFingerClearsOnlyItsOwnFlags_TouchesOutsideTheZonesSetNone_AndADroppedTouchEnds()
	{
		Game.Start("Mission1");
		// the middle of the screen, outside every zone
		Host.Touch(1, 640, 360);
		Frame();
		Assert.False(Helicopter_Script.moveForward || Helicopter_Script.moveBackward || Helicopter_Weapon_Script.fireBullets || Helicopter_Weapon_Script.fireRockets);
		Touch(2, ForwardZone);
		Touch(3, RocketZone);
		// Lifting finger 3 clears only its rocket flag, so finger 2's forward flag stays set.
		// Lifting finger 1, which was outside every zone, changes nothing.
		Release(3);
		Assert.True(Helicopter_Script.moveForward);
		Assert.False(Helicopter_Weapon_Script.fireRockets);
		Release(1);
		Assert.True(Helicopter_Script.moveForward);
		Release(2);
		Assert.False(Helicopter_Script.moveForward);
		// a touch that is gone without an Ended phase clears its flags a frame later
		Touch(4, BulletZone);
		Host.Drop(4);
		Frame();
		Assert.False(Helicopter_Weapon_Script.fireBullets);
	}

	[Fact]
	public void Weapons_RocketsAlternateSidesOfTheCrosshair_BulletsReachIt_AndBothBlastsKillSoldiers()
	{
		Game.Start("Mission1");
		Frame();
		Vector3 aim = Weapons().CrossHairTargetPos;
		// the ground under the screen's centre
		Assert.True(Vector3.Distance(new Vector3(0, 0, 30), aim) < 0.01f);
		// The soldier that the rocket blasts and then the bullet blasts must reach.
		SoldiersScript soldier = Game.Script<SoldiersScript>("Marine_Troop_rifle");
		Touch(1, RocketZone);
		Game.Run(1.5f);
		Release(1);
		Game.Run(1);
		GameObject[] blasts = All("Explosion(Clone)");
		// After 1.5 s of rockets and 1 s more, at least three blasts must exist. The first is 2
		// units to one side of the aim in x, and each later one mirrors the one before it, so the
		// rockets alternate sides.
		Assert.True(blasts.Length >= 3);
		Near(2, Mathf.Abs(blasts[0].transform.position.x - aim.x), 0.5f);
		for (int i = 1; i < blasts.Length; i++)
			Near(-(blasts[i - 1].transform.position.x - aim.x), blasts[i].transform.position.x - aim.x, 0.5f);
		Assert.All(blasts, b => Near(aim.z, b.transform.position.z, 1.5f));
		Assert.True(soldier.Destroyed);
		// the soldier at x=4 is thrown away from the blast
		Assert.Equal(RigidbodyConstraints.None, soldier.rigidbody.constraints);
		Assert.True(soldier.rigidbody.velocity.x > 0);

		Game.Start("Mission1");
		soldier = Game.Script<SoldiersScript>("Marine_Troop_rifle");
		Touch(1, BulletZone);
		// Waits up to 30 frames for the first bullet to appear.
		for (int i = 0; i < 30 && All("Bullet(Clone)").Length == 0; i++)
			Frame();
		GameObject bullet = All("Bullet(Clone)").First();
		Vector3 next = bullet.transform.position;
		// Follows the bullet until it is destroyed or 60 frames pass, keeping the point its
		// velocity would reach after one more physics step.
		for (int i = 0; i < 60 && bullet; i++)
		{
			next = bullet.transform.position + bullet.rigidbody.velocity * Time.fixedDeltaTime;
			Frame();
		}
		Release(1);
		// where its last step before the hit would have taken it
		Assert.True(Vector3.Distance(aim, next) < 1);
		Assert.True(soldier.Destroyed);
		Assert.Equal(RigidbodyConstraints.None, soldier.rigidbody.constraints);
		Assert.True(soldier.rigidbody.velocity.x > 0);

		// the crosshair never lands on the aircraft's own bullets and rockets in flight
		Game.Start("Mission1");
		Touch(1, BulletZone);
		Touch(2, RocketZone);
		for (int i = 0; i < 180; i++)
		{
			Frame();
			// A 0.01-radius overlap at the crosshair point must find no bullet or rocket collider
			// on any of the 180 frames, which is 3 s.
			Assert.DoesNotContain(Physics.OverlapSphere(Weapons().CrossHairTargetPos, 0.01f), c => c.GetComponent<BulletProjectile>() || c.GetComponent<RocketProjectile>());
		}
		Release(1);
		Release(2);
	}

	[Fact]
	public void GroundTarget_HitByARocket_DarkensSinksTiltsPays_AndLeavesTheMissionsTargets()
	{
		Game.Start("Mission1");
		GameObject barrel = GameObject.Find("Barrel");
		Vector3 position = barrel.transform.position;
		Hit("Barrel", "RocketProjectile(Clone)");
		// A single rocket is expected to darken the barrel, sink it 2 units, tilt it, pay 5 into
		// TotalDoller and retag it Finish.
		Assert.Equal(Dark, barrel.renderer.material.GetColor("_Color"));
		Near(position.y - 2, barrel.transform.position.y, 0.01f);
		// turned 10 degrees about x and -13 about z
		Near(0, Quaternion.Angle(Quaternion.Euler(10, 0, -13), barrel.transform.rotation), 0.5f);
		Assert.Equal(5, PlayerPrefs.GetInt("TotalDoller"));
		Assert.Equal("Finish", barrel.tag);
		// eleven targets in the mission, one fewer now
		Assert.Equal(10, Weapons().TargetObjects);
	}

	[Fact]
	public void GroundTarget_CountsOnlyProjectiles_AndPaysAndSinksOnce_TowersSinkLess()
	{
		Game.Start("Mission1");
		GameObject tower = GameObject.Find("Watchtower");
		float y = tower.transform.position.y;
		// A body named Stone is no projectile, so the tower keeps its tag and colour.
		Hit("Watchtower", "Stone");
		Assert.Equal("target", tower.tag);
		Assert.Equal(Color.white, tower.renderer.material.GetColor("_Color"));
		// A bullet counts: it pays 5 and makes one explosion.
		Hit("Watchtower", "Bullet(Clone)");
		Assert.Equal(5, AppLevelData.doller);
		Assert.Single(All("Explosion(Clone)"));
		// A later bomb pays nothing more, and the tower has sunk 0.9, where the barrel sank 2.
		Hit("Watchtower", "Bomb(Clone)");
		Assert.Equal(5, AppLevelData.doller);
		Near(y - 0.9f, tower.transform.position.y, 0.01f);
	}

	[Fact]
	public void Vehicles_DriveTheirWaypoints_SixRocketsDismantle_AndArrivingFailsTheMission()
	{
		Game.Start("Mission1");
		GameObject truck = GameObject.Find("Truck");
		ConvoyTank tank = Game.Script<ConvoyTank>("ConvoyTank");
		Vector3 truckPos2 = GameObject.Find("TruckPos2").transform.position;
		float gap = Vector3.Distance(truck.transform.position, truckPos2);
		Game.Run(1);
		// the truck drives 25.5 units a second, the tank 10
		Near(gap - 25.5f, Vector3.Distance(truck.transform.position, truckPos2), 0.5f);
		Assert.Equal("TankPos2", tank.Target.name);
		// After a second the tank is about 10 units from TankPos1 and headed for TankPos2.
		Near(10, Vector3.Distance(tank.transform.position, GameObject.Find("TankPos1").transform.position), 0.5f);
		// from its second waypoint on to its third
		Vector3 truckPos3 = GameObject.Find("TruckPos3").transform.position;
		truck.transform.position = truckPos2;
		Game.Run(0.5f);
		// From TruckPos2, 0.5 s at 25.5 a second covers 12.75 units towards TruckPos3.
		Near(Vector3.Distance(truckPos2, truckPos3) - 12.75f, Vector3.Distance(truck.transform.position, truckPos3), 0.5f);
		// Six rockets wreck the truck, and its TruckExplosion object is then found in the scene.
		Hit("Truck", "RocketProjectile(Clone)", 6);
		Assert.Equal("Finish", truck.tag);
		Hit("Truck", "Bomb(Clone)");
		// a wreck pays once, whatever hits it after
		Assert.Equal(5, AppLevelData.doller);
		Assert.Equal(Dark, truck.renderer.material.GetColor("_Color"));
		Assert.Equal(10, Weapons().TargetObjects);
		Assert.NotNull(GameObject.Find("TruckExplosion"));
		tank.transform.position = GameObject.Find("TankPos3").transform.position;
		Frame();
		// 12 units short of its last waypoint
		tank.transform.position = GameObject.Find("TankPos4").transform.position + new Vector3(0, 0, 12);
		// At the tank's 10 units a second, 12 units take 1.2 s, so the mission still plays after
		// 0.5 s and has failed after 1.5 s, with time stopped.
		Game.Run(0.5f);
		Assert.Equal(GameStates.PLAY, GamePlayGUI.gameState);
		Game.Run(1);
		Assert.Equal(GameStates.FAILED, GamePlayGUI.gameState);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void VehicleAndHelicopterHits_BulletsAndRocketsShareOneCounter_AndBulletsAloneNeedTwenty()
	{
		Game.Start("Mission1");
		// Five bullets leave the truck a target, and one rocket then finishes it: the same six
		// hits that six rockets take.
		Hit("Truck", "Bullet(Clone)", 5);
		Assert.Equal("target", GameObject.Find("Truck").tag);
		Hit("Truck", "RocketProjectile(Clone)");
		Assert.Equal("Finish", GameObject.Find("Truck").tag);
		// The tank needs twenty bullets, and both its base and turret renderers then darken.
		Hit("ConvoyTank", "Bullet(Clone)", 19);
		Assert.Equal("target", GameObject.Find("ConvoyTank").tag);
		Hit("ConvoyTank", "Bullet(Clone)");
		ConvoyTank tank = Game.Script<ConvoyTank>("ConvoyTank");
		Assert.Equal("Finish", tank.tag);
		Assert.Equal(Dark, tank.BaseRenderer.material.GetColor("_Color"));
		Assert.Equal(Dark, tank.TurretRenderer.material.GetColor("_Color"));
		Hit("ConvoyTank", "Bomb(Clone)");
		// Two wrecks at 5 each make 10; the bomb on the wrecked tank paid nothing.
		Assert.Equal(10, AppLevelData.doller);
		Hit("EnemyHeli", "Bullet(Clone)", 19);
		Assert.Equal("target", GameObject.Find("EnemyHeli").tag);
		Hit("EnemyHeli", "RocketProjectile(Clone)");
		Assert.Equal("Finish", GameObject.Find("EnemyHeli").tag);
		// Five rockets plus 14 bullets, 19 hits, leave the second helicopter flying, and one more
		// bullet brings it down.
		Hit("EnemyHeliTG", "RocketProjectile(Clone)", 5);
		Hit("EnemyHeliTG", "Bullet(Clone)", 14);
		Assert.Equal("target", GameObject.Find("EnemyHeliTG").tag);
		Hit("EnemyHeliTG", "Bullet(Clone)");
		Assert.Equal("Finish", GameObject.Find("EnemyHeliTG").tag);
	}

	[Fact]
	public void Ballistics_EachProjectilesLaunchSpeedCarriesItToItsTargetUnderGravity()
	{
		Game.Start("Mission1");
		// The holder is inactive, so the three projectile scripts serve only to compute launch
		// speeds.
		GameObject holder = new GameObject("Holder");
		holder.SetActive(false);
		Vector3 from = new Vector3(500, 100, 500);
		Vector3 to = new Vector3(560, 130, 580);
		// Each speed is meant for a 1-second flight over 60, 30 and 80 units in x, y and z. Plain
		// bodies launched with it must end within 0.3 of the target after a second under gravity.
		Vector3[] speeds =
		{
			holder.AddComponent<BulletProjectile>().calculateBestThrowSpeed(from, to, 1),
			holder.AddComponent<RocketProjectile>().calculateBestThrowSpeed(from, to, 1),
			holder.AddComponent<MissileProjectile>().calculateBestThrowSpeed(from, to, 1),
		};
		GameObject[] bodies = speeds.Select(speed =>
		{
			GameObject body = Build.Object("Shell", from);
			body.AddComponent<Rigidbody>().velocity = speed;
			return body;
		}).ToArray();
		Game.Run(1);
		Assert.All(bodies, body => Assert.True(Vector3.Distance(to, body.transform.position) < 0.3f));
	}

	[Fact]
	public void EnemyHelicopters_OnePatrolsItsLoop_TheOtherFliesInAndFires_HitsBringBothDown()
	{
		Game.Start("Mission1");
		EnemyHeliAI patrol = Game.Script<EnemyHeliAI>("EnemyHeli");
		EnemyHeliAI_TG gunship = Game.Script<EnemyHeliAI_TG>("EnemyHeliTG");
		// The patrol is placed on each HeliPos in turn, and after a frame its target must be the
		// next one, wrapping from 4 to 1 as i % 4 + 1 gives.
		for (int i = 1; i <= 4; i++)
		{
			patrol.transform.position = GameObject.Find("HeliPos" + i).transform.position;
			Frame();
			Assert.Equal("HeliPos" + (i % 4 + 1), patrol.Target.name);
		}
		gunship.transform.position = GameObject.Find("TGPos2").transform.position;
		Game.Run(5.5f);
		Assert.True(gunship.Responsivefire);
		// at one of its firing places near (0, 14, 16)
		Assert.True(Vector3.Distance(gunship.transform.position, new Vector3(0, 13, 17)) < 3);
		Vector3 player = Game.Player().transform.position;
		// An explosion within 3.5 units of the player shows the gunship has fired at it.
		Assert.Contains(All("Explosion(Clone)"), e => Vector3.Distance(e.transform.position, player) < 3.5f);
		float patrolY = patrol.transform.position.y;
		float gunshipY = gunship.transform.position.y;
		Hit("EnemyHeli", "RocketProjectile(Clone)", 6);
		Assert.Equal("Finish", patrol.tag);
		// TargetObjects must match the live count of objects tagged target after each kill.
		Assert.Equal(GameObject.FindGameObjectsWithTag("target").Length, Weapons().TargetObjects);
		Hit("EnemyHeliTG", "Bomb(Clone)");
		Assert.Equal("Finish", gunship.tag);
		Assert.Equal(GameObject.FindGameObjectsWithTag("target").Length, Weapons().TargetObjects);
		// After 3 s both wrecks have fallen, the patrol by more than 5 units and the gunship by
		// more than 10.
		Game.Run(3);
		Assert.True(patrol.transform.position.y < patrolY - 5);
		Assert.True(gunship.transform.position.y < gunshipY - 10);
	}

	[Fact]
	public void Ships_BattleshipClosesOnTheCarrierFiresAndSinks_LosingTheCarrierFailsTheMission()
	{
		Game.Start("Mission1");
		GameObject ship = GameObject.Find("BattleShip");
		GameObject carrier = GameObject.Find("AircraftCarrier");
		Frame();
		// The battleship's red bar is raised 6% of the screen height and the carrier's bar 10%.
		AssertHealthBar(ship, "GamePlay/HealthBarActiveRed", 0.06f);
		AssertHealthBar(carrier, "GamePlay/HealthBarActive", 0.10f);
		// 516 from the carrier, 16 short of where it stops, off to the side of the line through the origin
		ship.transform.position = new Vector3(300, 3, 120);
		// After 8.5 s of closing in, the battleship holds 500 units from the carrier.
		Game.Run(8.5f);
		Near(500, Vector3.Distance(ship.transform.position, carrier.transform.position), 0.2f);
		GameObject missile = All("MissileProjectilePrefab(Clone)").Single();
		// Its missile flies towards -z faster than 50 a second.
		Assert.True(missile.rigidbody.velocity.z < -50);
		// its scatter lies along its line of fire from the tube to the carrier
		Vector3 fire = carrier.transform.position - GameObject.Find("MissileTube").transform.position;
		Vector3 flight = missile.rigidbody.velocity;
		// The 2D cross product divided by the horizontal speed is how far the carrier lies off the
		// missile's line through the tube, in units.
		Near(0, (flight.x * fire.z - flight.z * fire.x) / new Vector2(flight.x, flight.z).magnitude, 0.5f);
		int money = AppLevelData.doller;
		Hit("BattleShip", "RocketProjectile(Clone)");
		// One rocket takes 15 of the ship's 100 health: 64 × 0.85 = 54.4 pixels.
		Near(64 * 0.85f, Game.Drawn("DrawTexture", "GamePlay/HealthBarActiveRed").Single().rect.width, 0.5f);
		SinkBattleShip();
		Assert.Equal("Finish", ship.tag);
		// Sinking the ship pays 5, and a second later its bar is no longer drawn.
		Assert.Equal(money + 5, AppLevelData.doller);
		Game.Run(1);
		Assert.True(ship.transform.position.y < 2);
		Assert.Empty(Game.Drawn("DrawTexture", "GamePlay/HealthBarActiveRed"));
		Hit("AircraftCarrier", "MissileProjectilePrefab(Clone)");
		// One missile takes 10% of the carrier's health: 64 × 0.9 = 57.6 pixels.
		Near(64 * 0.9f, Game.Drawn("DrawTexture", "GamePlay/HealthBarActive").Single().rect.width, 0.5f);
		// Nine bullets then finish the carrier: it is below 0 by 5.5 s, but the failure only comes
		// between 5.5 and 6.1 s.
		Hit("AircraftCarrier", "Bullet(Clone)", 9);
		Game.Run(5.5f);
		Assert.Equal(GameStates.PLAY, GamePlayGUI.gameState);
		Assert.True(carrier.transform.position.y < 0);
		Game.Run(0.6f);
		Assert.Equal(GameStates.FAILED, GamePlayGUI.gameState);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AirSupport_BomberDropsTenBombsOnTheCrosshairPointThatKillSoldiers_F16FliesPastAndGoes()
	{
		Game.Start("Mission1");
		Frame();
		// The crosshair point is read after the first frame, before the air support arrives.
		Vector3 aim = Weapons().CrossHairTargetPos;
		Game.Run(1.5f);
		// between F16Pos1 and F16Pos2
		Assert.InRange(GameObject.Find("F16_Flyby").transform.position.x, -200, 600);
		float closest = float.MaxValue;
		// Over 3 s the bomber's horizontal distance to the crosshair point must come within 1
		// unit.
		for (int frame = 0; frame < 180; frame++)
		{
			Frame();
			GameObject jet = GameObject.Find("BomberJet");
			if (jet)
				closest = Mathf.Min(closest, Vector3.Distance(new Vector3(jet.transform.position.x, 0, jet.transform.position.z), aim));
		}
		Assert.True(closest < 1);
		Assert.Null(GameObject.Find("F16_Flyby"));
		GameObject[] bombs = All("Bomb(Clone)");
		Assert.Equal(10, bombs.Length);
		// one bomb a frame from where the bomber is over the crosshair point
		float[] gaps = bombs.Select(b => Vector3.Distance(new Vector3(b.transform.position.x, 0, b.transform.position.z), aim)).ToArray();
		Assert.True(gaps.Min() < 2);
		// Ten bombs, with one nearer than 2 units and all within 25.
		Assert.True(gaps.Max() < 25);
		Game.Run(4);
		Assert.Contains(All("Explosion(Clone)"), e => Vector3.Distance(e.transform.position, aim) < 10);
		Assert.All(All("Marine_Troop_rifle").Select(o => o.GetComponent<SoldiersScript>()), s => Assert.True(s.Destroyed));
		// The bombs kill both soldiers, at 5 each, and the bomber has left by then.
		Assert.Equal(10, AppLevelData.doller);
		Assert.Null(GameObject.Find("BomberJet"));
	}

	[Fact]
	public void MissionEnd_FailureOffersARetry_EveryTargetDownCompletesUnlocksTheNextMissionAndBanksTheMoney()
	{
		Game.Start("Mission1");
		Frame();
		FailByTruckArrival();
		Assert.True(Game.Shows("Mission Failed"));
		Transform patrol = GameObject.Find("EnemyHeli").transform;
		Vector3 held = patrol.position;
		// time stands still while the mission is failed
		Game.Run(0.5f);
		// With time scale 0, the patrol must not move at all.
		Assert.Equal(held, patrol.position);
		// Retry must restore time scale 1, get the truck moving again and remove the failure text.
		Game.Press("Retry");
		Assert.Equal(1, Time.timeScale);
		GameObject truck = GameObject.Find("Truck");
		Vector3 start = truck.transform.position;
		Game.Run(0.5f);
		Assert.NotEqual(start, truck.transform.position);
		Assert.False(Game.Shows("Mission Failed"));

		// Bombs destroy the eight targets, rockets the battleship and bullets the soldiers, which
		// makes all eleven.
		DestroyGroundAndAirTargets();
		SinkBattleShip();
		Shoot(0.5f);
		Assert.Equal(GameStates.COMPLETED, GamePlayGUI.gameState);
		Assert.True(Game.Shows("Mission Completed"));
		// Completing mission 1 saves Level 2, and after the load the banked 45 dollars are kept.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		// 5 for each of the four ground targets, two vehicles, the battleship and two soldiers
		Assert.Equal(45, PlayerPrefs.GetInt("TotalDoller"));
		Game.Press("Missions");
		Assert.Equal("SelectionMenu", Application.loadedLevelName);
		Frame();
		// mission 2's tile in the mission menu
		Game.Click(526, 338);
		Assert.Equal("Mission2", Application.loadedLevelName);
		Assert.Equal(45, PlayerPrefs.GetInt("TotalDoller"));
	}

	[Fact]
	public void Completion_WaitsForTheLastTarget_AndNeverLowersTheUnlockedLevel()
	{
		Game.Start("Mission1");
		// Level 5 is saved first, and completing mission 1 must leave it at 5.
		PlayerPrefs.SetInt("Level", 5);
		// The soldiers go first, then the eight targets, so only the battleship is left and the
		// mission is not yet complete.
		Shoot(0.5f);
		DestroyGroundAndAirTargets();
		Assert.Equal(1, Weapons().TargetObjects);
		Assert.Equal(GameStates.PLAY, GamePlayGUI.gameState);
		Assert.False(Game.Shows("Mission Completed"));
		SinkBattleShip();
		Assert.Equal(GameStates.COMPLETED, GamePlayGUI.gameState);
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void Soldiers_PayOnce_HoweverManyBlastsReachThem()
	{
		Game.Start("Mission1");
		// A second of bullets hits both soldiers many times, yet they pay only 10, 5 each, and
		// leave 11 - 2 = 9 targets.
		Shoot(1);
		Assert.All(All("Marine_Troop_rifle"), s => Assert.Equal("Finish", s.tag));
		Assert.Equal(10, AppLevelData.doller);
		Assert.Equal(9, Weapons().TargetObjects);
	}

	[Fact]
	public void Instruments_AltimeterShowsTheHeightOverWhatIsBelow_AndTheInstructionsShow()
	{
		Game.Start("Mission1");
		Frame();
		// the altimeter's ray starts one unit below the aircraft's centre, 30 over the ground
		Assert.True(Game.Shows("29 m"));
		Assert.Contains(Host.Gui, c => c.kind == "Label" && c.text != null && c.text.Contains("W and S keys"));
		// over the 10-unit-high watchtower
		Game.Player().transform.position = new Vector3(0, 30, 130);
		Frame();
		// 30 - 1 - 10 = 19 m over the tower.
		Assert.True(Game.Shows("19 m"));
	}

	[Fact]
	public void SliderFlight_SlidersTurnAndMoveTheAircraft_WhichClimbsClearOfTheGround_AndTheMissileThrustsAlongItsNose()
	{
		Game.Start("HelicopterControl");
		GameObject craft = GameObject.Find("Helicopter");
		HelicopterControlScript control = craft.GetComponent<HelicopterControlScript>();
		GameObject missile = GameObject.Find("Missile");
		Frame();
		// thrust along the missile's nose, pointed at the vehicle MissileHit looks up, 1000 a physics step
		// of 0.02 s on its mass of 1, however many frames the second has
		Assert.Same(GameObject.Find("mrap_cougar4x4_veh"), missile.GetComponent<MissileHit>().target);
		Game.Run(1);
		Near(1000, missile.rigidbody.velocity.magnitude, 25);
		Near(0, Vector3.Angle(missile.transform.forward, missile.rigidbody.velocity), 0.1f);
		// the horizontal slider along the bottom turns the heading on from where it is, to the left for
		// the right side, faster the further out, past half its range too
		Game.Click(794, 684);
		Near(0.3f, control.HSliderValue, 0.01f);
		Near(-52.5f, Turn(craft.transform), 3);
		Game.Click(1100, 684);
		// -157.5 is three times the turn at the nearer point.
		Near(-157.5f, Turn(craft.transform), 5);
		// the vertical slider at the right, low, moves it back along its heading
		Game.Click(640, 684);
		Game.Click(1216, 600);
		Near(0.83f, control.VSliderValue, 0.01f);
		Vector3 from = craft.transform.position;
		Vector3 back = -craft.transform.forward;
		Game.Run(2);
		Vector3 moved = craft.transform.position - from;
		Near(0, Vector3.Angle(new Vector3(back.x, 0, back.z), new Vector3(moved.x, 0, moved.z)), 1);
		Assert.True(moved.magnitude > 10);
		// it climbs until more than 30 units of ground lie under its ray
		Near(31.1f, craft.transform.position.y, 0.2f);
	}

	// How far the heading turns in a second, in degrees, to the right when positive.
	private static float Turn(Transform craft)
	{
		// Adds up DeltaAngle over 60 frames, one second, so passing 0 or 360 degrees does not
		// break the total.
		float turned = 0;
		for (int frame = 0; frame < 60; frame++)
		{
			float heading = craft.eulerAngles.y;
			Frame();
			turned += Mathf.DeltaAngle(heading, craft.eulerAngles.y);
		}
		return turned;
	}

	[Fact]
	public void SmallParts_FenceShowsWhileTouched_WaypointGizmos_RotorsTurn_StoreF16OnlyWhenChosen()
	{
		Game.Start("Mission1");
		GameObject fence = GameObject.Find("BlockingFence");
		// Here from equals at, so the zero direction normalizes to zero and the body is thrown
		// with no velocity, parked away from the fence.
		GameObject ball = Game.Throw("Bullet(Clone)", new Vector3(300, 100, -290), new Vector3(300, 100, -290));
		Frame();
		Assert.False(fence.renderer.enabled);
		// The waypoint gizmos make 16 spheres and 16 lines, and each line's text gives its two end
		// points in F1 format.
		Assert.Equal(16, Host.Gui.Count(c => c.kind == "GizmoSphere"));
		Assert.Equal(16, Host.Gui.Count(c => c.kind == "GizmoLine"));
		Assert.Contains(Host.Gui, c => c.kind == "GizmoLine" && c.text == "(0.0, 2.0, -560.0) -> (60.0, 2.0, 900.0)");
		// Moving the body into the fence shows the fence, and moving it out again hides it.
		ball.transform.position = fence.transform.position;
		Game.Run(0.1f);
		Assert.True(fence.renderer.enabled);
		ball.transform.position = new Vector3(300, 100, -290);
		Game.Run(0.1f);
		Assert.False(fence.renderer.enabled);

		Game.Start("MainMenu");
		GameObject[] models = Game.Script<ad>("MainMenu").Arr_Helicopters;
		// With Gunship chosen, the fifth model, F16, is hidden.
		Assert.False(models[4].activeSelf);
		RotorsAnimation rotors = models[0].GetComponent<RotorsAnimation>();
		Frame();
		// After one frame the main rotor has turned 30 degrees while its up axis stays up, and the
		// tail rotor's up is tilted 30 degrees.
		Near(30, Quaternion.Angle(Quaternion.identity, rotors.MainRotor.rotation), 0.1f);
		Near(0, Vector3.Angle(Vector3.up, rotors.MainRotor.up), 0.1f);
		Near(30, Vector3.Angle(Vector3.up, rotors.TailRotor.up), 0.1f);

		Game.Start("MainMenu", AppLevelData.F16_HELI_KEY);
		Assert.True(Game.Script<ad>("MainMenu").Arr_Helicopters[4].activeSelf);
	}

	[Fact]
	public void ResetVariable_PutsTimeFlagsAndStateBack_ThenLoadsTheLevel()
	{
		Game.Start("Mission1");
		Time.timeScale = 0;
		Helicopter_Script.moveForward = true;
		Helicopter_Script.moveBackward = true;
		Helicopter_Weapon_Script.fireBullets = true;
		Helicopter_Weapon_Script.fireRockets = true;
		GamePlayGUI.gameState = GameStates.FAILED;
		// A true second argument is expected to show the interstitial; Game.Start passes false.
		ResetVariable.Instance.LoadLevel("Mission2", true);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Helicopter_Script.moveForward || Helicopter_Script.moveBackward || Helicopter_Weapon_Script.fireBullets || Helicopter_Weapon_Script.fireRockets);
		Assert.Equal(GameStates.PLAY, GamePlayGUI.gameState);
		Assert.Contains("Ads: interstitial shown", Game.Output.ToString());
		// The new level's name only appears after a frame.
		Frame();
		Assert.Equal("Mission2", Application.loadedLevelName);
	}

	[Fact]
	public void WaitThenExecute_CallsOnceAfterItsDelay_AndNotAfterTheSceneEnds()
	{
		Game.Start("Mission1");
		int calls = 0;
		// A 1 s wait: no call at 0.9 s, one call by 1.1 s, and no second call later.
		WaitThenExecute.wait(1, o => calls++);
		Game.Run(0.9f);
		Assert.Equal(0, calls);
		Game.Run(0.2f);
		Assert.Equal(1, calls);
		Game.Run(1);
		Assert.Equal(1, calls);
		WaitThenExecute.wait(0.5f, o => calls++);
		// Loading a level within the 0.5 s must drop the pending call.
		ResetVariable.Instance.LoadLevel("Mission1", false);
		Game.Run(1);
		Assert.Equal(1, calls);
	}
}
