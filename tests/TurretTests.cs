/*
 * TurretScene builds a level scene with the terrain, shop, gold, cameras and a far waypoint that
 * the turret scripts look up. It adds helpers for enemies, trigger ranges, counting by name and
 * comparing vectors. Each TurretTests fact wires one turret by hand, places enemies inside or
 * outside its range and steps EngineHost in fixed frames, mostly an eighth of a second. It then
 * reads enemy life, effect counts, targets and rotations. Enemies walk toward the waypoint at z
 * 500 unless a test moves them, so timing and positions follow the frame counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>A level scene with the objects the shop, placement and turret scripts look up.</summary>
public abstract class TurretScene : SceneTest
{
	/// <summary>
	/// xUnit creates a fresh instance per fact, so the constructor builds a new scene every time.
	/// </summary>
	protected readonly GameObject terrain, cam, way;
	protected readonly gold Gold;
	protected readonly canvScript shop;
	protected readonly StatesConfigure states;
	protected readonly mouseclicks ms1;
	protected readonly mouseclick2 ms2;

	protected TurretScene ()
	{
		// One terrain object carries all these scripts; its 1-unit box is lowered by half its
		// height, so the top lies at y 0.
		terrain = Obj ("Terrain", "terrain", null, typeof (BoxCollider), typeof (AudioSource), typeof (BalanceScript), typeof (colors), typeof (StatesConfigure), typeof (mouseclicks), typeof (mouseclick2));
		terrain.transform.position = new Vector3 (0, -0.5f, 0);
		terrain.GetComponent<BoxCollider> ().size = new Vector3 (400, 1, 400);
		// Only its state and cameras are read here; the hero it drives is not in these scenes.
		states = terrain.GetComponent<StatesConfigure> ();
		states.enabled = false;
		ms1 = terrain.GetComponent<mouseclicks> ();
		ms2 = terrain.GetComponent<mouseclick2> ();
		shop = Obj ("Shop", "canvas", null, typeof (Canvas), typeof (AudioSource), typeof (canvScript)).GetComponent<canvScript> ();
		Gold = Add<gold> ("gold", "gold");
		cam = Obj ("Main Camera", "MainCamera", null, typeof (Camera), typeof (AudioSource));
		// The three cameras; followPlayer and the field cannon face cam in state 0 and the archer
		// camera in state 1.
		states.camera2 = cam;
		states.cameraArcher = Obj ("ArcherCamera");
		states.camera3 = Obj ("TurretCamera");
		way = Obj ("waypoint");
		// Far ahead on +z, so enemies that are not moved walk toward positive z.
		way.transform.position = new Vector3 (0, 0.5f, 500);
		EngineHost.MousePosition = new Vector3 (960, 540);
	}

	protected health Enemy (float x, float z, float life = 1000)
	{
		// Tagged and named "enemy", on layer 12, following the one waypoint and starting 0.5 above
		// the ground.
		GameObject e = Obj ("enemy", "enemy", null, typeof (BoxCollider), typeof (NavMeshAgent), typeof (Animator), typeof (health), typeof (agent));
		e.layer = 12;
		e.transform.position = new Vector3 (x, 0.5f, z);
		e.GetComponent<agent> ().points = new[] { way.transform };
		health h = e.GetComponent<health> ();
		h.life = life;
		return h;
	}

	/// <summary>
	/// A turret root with a trigger sphere of the given radius; enemies inside it count as in
	/// range.
	/// </summary>
	protected static GameObject Range (string name, float radius, params Type[] types)
	{
		GameObject go = Obj (name, "Untagged", null, types);
		SphereCollider c = go.AddComponent<SphereCollider> ();
		c.isTrigger = true;
		c.radius = radius;
		return go;
	}

	protected static int Count (string name) => Object.FindObjectsOfType<Transform> ().Count (t => t.name == name);

	/// <summary>
	/// Vector equality within a tolerance, printing both vectors on failure.
	/// </summary>
	protected static void Near (Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
		Assert.True (Vector3.Distance (expected, actual) < tolerance, $"expected {expected}, got {actual}");
}

public class TurretTests : TurretScene
{
	/// <summary>
	/// The frame length most facts use: 8 frames make one second.
	/// </summary>
	const float Eighth = 0.125f;

	[Fact]
	public void RedMinigunBarrelSpinsFlashesAndShootsWhatItsRayHits ()
	{
		GameObject gun = Obj ("minigun", "Untagged", null, typeof (MinigunStatsScript));
		GameObject barrel = Obj ("barrel", "Untagged", gun.transform, typeof (Animator), typeof (AudioSource), typeof (ray));
		ray r = barrel.GetComponent<ray> ();
		r.barrel = barrel.transform;
		r.parti = Obj ("flash", "Untagged", barrel.transform);
		barrel.transform.position = new Vector3 (0, 0.5f, 0);
		health e = Enemy (0, 5, 15);
		// Three frames (0.375 s) in, the ray already sees the enemy: the barrel spins and flashes
		// but has not hit yet.
		EngineHost.Step (3, Eighth);
		Assert.True (barrel.GetComponent<Animator> ().GetBool ("shooting"));
		Assert.True (r.parti.activeSelf);
		Assert.Equal (15, e.life);
		// The fourth frame lands a 10-damage hit; eight frames later one more takes life below
		// zero.
		EngineHost.Step (1, Eighth);
		Assert.Equal (5, e.life);
		EngineHost.Step (8, Eighth);
		Assert.Equal (-5, e.life);
		// Off the ray's line, the barrel stops and the flash hides on the next frame.
		e.transform.position = new Vector3 (5, 0.5f, 5);
		EngineHost.Step ();
		Assert.False (barrel.GetComponent<Animator> ().GetBool ("shooting"));
		Assert.False (r.parti.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void GreenMinigunSpinsUpThenShootsTheFirstEnemyEverySpeedSeconds ()
	{
		GameObject t = Range ("minigunGreen", 6, typeof (AudioSource), typeof (minigunGreen));
		minigunGreen m = t.GetComponent<minigunGreen> ();
		m.barrel = Obj ("barrel", "Untagged", t.transform);
		m.tow = Obj ("tow", "Untagged", t.transform);
		m.source = t.GetComponent<AudioSource> ();
		m.hit2 = EngineHost.NewAsset ("spark");
		m.shoot.Add (Obj ("shot", "Untagged", t.transform, typeof (ParticleSystem)));
		m.dmg = 3;
		m.speed = Eighth;
		// a lies on +x and b on +z, both inside range 6; a is created first.
		health a = Enemy (4, 0), b = Enemy (0, 4);
		// 60 frames of 1/64 s, just under 0.94 s, pass with no shot; the 61st brings the first hit
		// of 3.
		EngineHost.Step (60, 1 / 64f);
		Assert.Equal (1000, a.life);
		Assert.False (m.shoot[0].GetComponent<ParticleSystem> ().isPlaying);
		EngineHost.Step (1, 1 / 64f);
		Assert.Equal (997, a.life);
		Assert.True (m.shoot[0].GetComponent<ParticleSystem> ().isPlaying);
		// 16 frames are 0.25 s: two more hits at the 1/8 s speed give 997 − 6 = 991 and three
		// sparks in all, with b untouched.
		EngineHost.Step (16, 1 / 64f);
		Assert.Equal (991, a.life);
		Assert.Equal (1000, b.life);
		Assert.Equal (3, Count ("spark(Clone)"));
		// The turret has turned to face a on +x.
		Near (Vector3.right, t.transform.forward);
		NoErrors ();
	}

	[Fact]
	public void LaserTowerTurnsToTheFirstEnemyAndHitsItEverySpeedSeconds ()
	{
		GameObject t = Range ("laserTower", 6, typeof (AudioSource), typeof (tower));
		tower tw = t.GetComponent<tower> ();
		tw.towerX = Obj ("head", "Untagged", t.transform);
		tw.fire1 = Obj ("beam", "Untagged", tw.towerX.transform, typeof (ParticleSystem));
		tw.explosion = EngineHost.NewAsset ("boom");
		tw.Source = t.GetComponent<AudioSource> ();
		tw.dmg = 20;
		tw.speed = 1;
		// a at (0, 4) is the one targeted; b at (4, 0) is never hit.
		health a = Enemy (0, 4), b = Enemy (4, 0);
		// After 7 frames (0.875 s) there is no hit yet, but the head faces a at (0, 0.5, 4) from
		// the origin.
		EngineHost.Step (7, Eighth);
		Assert.Equal (1000, a.life);
		Near (new Vector3 (0, 0.5f, 4).normalized, tw.towerX.transform.forward);
		// The hit comes at 1 s: 20 damage, beam on, one boom.
		EngineHost.Step (1, Eighth);
		Assert.Equal (980, a.life);
		Assert.Equal (1000, b.life);
		Assert.True (tw.fire1.activeSelf);
		// Beam particle lifetime is distance / 10: about 4.03 / 10 = 0.403.
		Assert.Equal (Vector3.Distance (Vector3.zero, a.transform.position) / 10, tw.fire1.GetComponent<ParticleSystem> ().startLifetime, 3);
		Assert.Equal (1, Count ("boom(Clone)"));
		// Two frames later the beam is off again.
		EngineHost.Step (2, Eighth);
		Assert.False (tw.fire1.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void TeslaBeamsEveryEnemyInRangeAndDropsTheBeamsOfThoseGone ()
	{
		GameObject t = Range ("tesla", 6, typeof (tesla));
		t.transform.position = new Vector3 (0, 0.5f, 0);
		tesla ts = t.GetComponent<tesla> ();
		ts.instanceBeemPrefabs = new List<GameObject> ();
		ts.timers = new List<float> ();
		ts.beemPrefab = EngineHost.NewAsset ("beam");
		ts.explosion = EngineHost.NewAsset ("zap", typeof (followEnemy));
		ts.dmg = 8;
		// Only a starts in range; b and c start at z 20 and are moved in one frame apart.
		health a = Enemy (0, 4), b = Enemy (4, 20), c = Enemy (-4, 20);
		EngineHost.Step (1, Eighth);
		b.transform.position = new Vector3 (4, 0.5f, 0);
		EngineHost.Step (1, Eighth);
		c.transform.position = new Vector3 (-4, 0.5f, 0);
		EngineHost.Step (1, Eighth);
		Assert.Equal (3, Count ("beam(Clone)"));
		Assert.Equal (new[] { 998f, 998f, 1000f }, new[] { a.life, b.life, c.life });
		// timers holds one entry per enemy in entry order; after three frames a and c read an
		// eighth and b reads 0, while only a and b have taken 2.
		Assert.Equal (new[] { Eighth, 0, Eighth }, ts.timers);
		// Destroying c drops its timer and its beam on the next frame.
		Object.DestroyImmediate (c.gameObject);
		EngineHost.Step (1, Eighth);
		Assert.Equal (new[] { Eighth, 0 }, ts.timers);
		Assert.Equal (2, Count ("beam(Clone)"));
		EngineHost.Step (2, Eighth);
		// Two frames later a and b are at 996, 2 more each.
		Assert.Equal (new[] { 996f, 996f }, new[] { a.life, b.life });
		// b leaves range and a dies in the same frame, so every beam is dropped and enemies
		// empties.
		b.transform.position = new Vector3 (4, 0.5f, 20);
		a.life = 0;
		EngineHost.Step (1, Eighth);
		Assert.Equal (0, Count ("beam(Clone)"));
		Assert.Empty (ts.enemies);
		NoErrors ();
	}

	[Fact]
	public void FlameTowerAimsAtTheFirstEnemyAndItsParticlesSetItOnFire ()
	{
		GameObject t = Range ("flameTower", 6, typeof (AudioSource), typeof (chooseEnemy));
		chooseEnemy ch = t.GetComponent<chooseEnemy> ();
		GameObject fire = EngineHost.NewAsset ("fire", typeof (damageParticleD));
		var flames = new flameAngular[3];
		for (int i = 0; i < 3; i++) {
			flames[i] = Obj ("flame", "Untagged", t.transform, typeof (ParticleSystem), typeof (flameAngular)).GetComponent<flameAngular> ();
			flames[i].turret = Obj ("nozzle", "Untagged", t.transform);
			flames[i].firePrefab = fire;
			flames[i].damage = 16;
		}
		(ch.flame1, ch.flame2, ch.flame3) = (flames[0].gameObject, flames[1].gameObject, flames[2].gameObject);
		// a at 4.5 on +z, b at 4 on −x; all three flames pick a.
		health a = Enemy (0, 4.5f), b = Enemy (-4, 0);
		EngineHost.Step (4, Eighth);
		Assert.All (flames, f => Assert.Same (a.gameObject, f.sphere));
		Assert.True (t.GetComponent<AudioSource> ().isPlaying);
		// Flame particle lifetime is distance / 18: about 4.53 / 18 ≈ 0.25.
		Assert.Equal (Vector3.Distance (Vector3.zero, a.transform.position) / 18, flames[0].GetComponent<ParticleSystem> ().startLifetime, 3);
		// A particle hit adds a damageParticleD child to a, carrying the flame's damage of 16.
		flames[0].SendMessage ("OnParticleCollision", a.gameObject);
		Assert.Equal (16, a.GetComponentInChildren<damageParticleD> ().dmg);
		// Two frames (0.25 s) of burning take 4.
		EngineHost.Step (2, Eighth);
		Assert.Equal (996, a.life);
		Assert.Equal (1000, b.life);
		// Both leave range; the burn still takes 4 more, while the flames drop their target,
		// lifetime goes to 0 and the sound stops.
		a.transform.position = new Vector3 (0, 0.5f, 20);
		b.transform.position = new Vector3 (0, 0.5f, -20);
		EngineHost.Step (2, Eighth);
		Assert.Equal (992, a.life);
		Assert.Null (flames[0].sphere);
		Assert.Equal (0, flames[0].GetComponent<ParticleSystem> ().startLifetime);
		Assert.False (t.GetComponent<AudioSource> ().isPlaying);
		NoErrors ();
	}

	[Fact]
	public void HammerSlamsHitEveryLiveEnemyInRangeWithTheEffectOfItsRadius ()
	{
		GameObject t = Range ("hammer", 7, typeof (AudioSource), typeof (transformTurret));
		transformTurret h = t.GetComponent<transformTurret> ();
		h.Turret = Obj ("head", "Untagged", t.transform);
		h.hitPrefab1 = EngineHost.NewAsset ("slam6");
		h.hitPrefab2 = EngineHost.NewAsset ("slam7");
		h.source = t.GetComponent<AudioSource> ();
		(h.dmg, h.speed1, h.speed2) = (10, 2, 4);
		// A dead enemy in range is ignored: only a and b end up in enemies.
		Enemy (3, 0, 0);
		health a = Enemy (0, 3), b = Enemy (-3, 0);
		// No slam in the first 0.25 s; the head rests at y 0.
		EngineHost.Step (2, Eighth);
		Assert.Equal (0, h.Turret.transform.position.y);
		Assert.Equal (1000, a.life);
		// The third frame slams: each live enemy takes 10 and the head stands at 0.25.
		EngineHost.Step (1, Eighth);
		Assert.Equal (new[] { 990f, 990f }, new[] { a.life, b.life });
		Assert.Equal (2, h.enemies.Count);
		Assert.Equal (0.25f, h.Turret.transform.position.y);
		// Six frames (0.75 s) later the second slam takes 10 more.
		EngineHost.Step (6, Eighth);
		Assert.Equal (new[] { 980f, 980f }, new[] { a.life, b.life });
		// Both slams spawn slam7, the hitPrefab2 effect for this radius-7 range, and none of
		// hitPrefab1; each plays one sound.
		Assert.Equal ((0, 2), (Count ("slam6(Clone)"), Count ("slam7(Clone)")));
		Assert.Equal (2, EngineHost.OneShots (h.source).Count);
		NoErrors ();
	}

	[Fact]
	public void SlowerSlowsEnemiesInRangeUntilTheyLeave ()
	{
		slowDownScript s = Range ("slower", 3, typeof (slowDownScript)).GetComponent<slowDownScript> ();
		s.slowDown = 2;
		// The enemy starts outside radius 3 at z −5 and walks toward the waypoint with a defSpeed
		// of 3.
		health e = Enemy (0, -5);
		agent walker = e.GetComponent<agent> ();
		walker.defSpeed = 3;
		NavMeshAgent nav = e.GetComponent<NavMeshAgent> ();
		// After 1 s it is inside, its NavMeshAgent at speed 2, having reached z around −2.5.
		EngineHost.Run (1);
		Assert.Equal (2, nav.speed);
		Assert.InRange (e.transform.position.z, -2.7f, -2.3f);
		// slowUp with slowDown 1.5 sets defSpeed to 1.5 while the enemy is still in range.
		s.slowDown = 1.5f;
		s.slowUp ();
		Assert.Equal (1.5f, walker.defSpeed);
		// 5 s later the enemy has walked out: speed is back to 3 and enemies is empty, and slowUp
		// then brings defSpeed back to 3.
		EngineHost.Run (5);
		Assert.Equal (3, nav.speed);
		Assert.Empty (s.enemies);
		s.slowUp ();
		Assert.Equal (3, walker.defSpeed);
		NoErrors ();
	}

	[Fact]
	public void LaserBeamBurnsWhatStaysInItAndStopsWhenItLeaves ()
	{
		GameObject beam = Obj ("laser", "Untagged", null, typeof (BoxCollider), typeof (AudioSource), typeof (ParticleSystem), typeof (LaserScript));
		beam.GetComponent<BoxCollider> ().isTrigger = true;
		// A trigger box 1 by 1 by 10 centred on the origin; the enemy at x 5 starts outside it.
		beam.GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 10);
		LaserScript l = beam.GetComponent<LaserScript> ();
		l.laser = beam.GetComponent<ParticleSystem> ();
		health e = Enemy (5, 0);
		EngineHost.Step (1, 0.02f);
		e.transform.position = new Vector3 (0, 0.5f, 2);
		// 11 frames of 0.02 s inside, 0.22 s in all, take 15 life while particles and sound are
		// on.
		EngineHost.Step (11, 0.02f);
		Assert.Equal (985, e.life, 3);
		Assert.True (l.laser.isPlaying);
		Assert.True (beam.GetComponent<AudioSource> ().enabled);
		// Once it is out, life holds at 985 and both particles and sound stop.
		e.transform.position = new Vector3 (5, 0.5f, 0);
		EngineHost.Step (2, 0.02f);
		Assert.Equal (985, e.life, 3);
		Assert.False (l.laser.isPlaying);
		Assert.False (beam.GetComponent<AudioSource> ().enabled);
		NoErrors ();
	}

	[Fact]
	public void TurretsTurnToTheirTargetAndTheRangeMarkerFollowsAndFacesTheCamera ()
	{
		GameObject aim = Range ("aim", 5, typeof (turretScript1));
		turretScript1 t1 = aim.GetComponent<turretScript1> ();
		t1.enemiesList = new List<GameObject> ();
		turretScript t = Range ("turret", 5, typeof (turretScript)).GetComponent<turretScript> ();
		t.transTur = aim.transform;
		health a = Enemy (4, 0), b = Enemy (0, 4);
		// After 20 default frames the aim has turned to a, the first enemy, and the turret body
		// copies the aim's rotation.
		EngineHost.Step (20);
		Near (a.transform.position.normalized, aim.transform.forward);
		Assert.True (Quaternion.Angle (aim.transform.rotation, t.transform.rotation) < 0.1f);
		Assert.False (t1.isEmpty);
		// With a dead, the aim moves on to b within one frame.
		a.life = 0;
		EngineHost.Step ();
		Near (b.transform.position.normalized, aim.transform.forward);
		// b out of range: after 20 frames isEmpty stays false, yet the turret body is back to
		// identity.
		b.transform.position = new Vector3 (0, 0.5f, 20);
		EngineHost.Step (20);
		Assert.False (t1.isEmpty);
		Assert.True (Quaternion.Angle (Quaternion.identity, t.transform.rotation) < 0.1f);

		GameObject marker = Obj ("rangeMarker", "Untagged", null, typeof (followPlayer));
		followPlayer f = marker.GetComponent<followPlayer> ();
		(f.target, f.ups, f.CamM, f.CamA, f.CamMT) = (b.gameObject, 3, cam, states.cameraArcher, states.camera3);
		cam.transform.position = new Vector3 (0, 30, 0);
		states.cameraArcher.transform.position = new Vector3 (50, 3.5f, 20);
		// In state 0 it faces the main camera at (0, 30, 0).
		EngineHost.Step ();
		Near (new Vector3 (0, 3.5f, 20), marker.transform.position);
		Near ((cam.transform.position - marker.transform.position).normalized, marker.transform.forward);
		// In state 1 it faces the archer camera: (50, 3.5, 20) − (0, 3.5, 20) points along +x.
		states.state = 1;
		EngineHost.Step ();
		Near (Vector3.right, marker.transform.forward);
		NoErrors ();
	}
	[Fact]
	public void AcidTowerLobsBallsThatLeavePoolsEatingTheEnemiesInThem ()
	{
		// The pool asset has a trigger cloud child that particleAcid grows; a ball leaves this
		// pool where it lands.
		GameObject pool = EngineHost.NewAsset ("pool", typeof (AudioSource));
		GameObject cloud = Obj ("cloud", "Untagged", pool.transform, typeof (particleAcid));
		cloud.AddComponent<SphereCollider> ().isTrigger = true;
		cloud.GetComponent<particleAcid> ().particleShape = cloud;
		GameObject ball = EngineHost.NewAsset ("ball", typeof (Rigidbody), typeof (SphereCollider), typeof (acidBall));
		ball.GetComponent<SphereCollider> ().radius = 0.1f;
		ball.GetComponent<acidBall> ().acid = pool;
		GameObject t = Range ("acidTower", 8, typeof (AudioSource), typeof (chooseEnemyAcid));
		var guns = new acidAngular[3];
		for (int i = 0; i < 3; i++) {
			GameObject model = Obj ("model", "Untagged", t.transform);
			// Only the first gun model is active, yet all three are given a target below.
			model.SetActive (i == 0);
			guns[i] = model.AddComponent<acidAngular> ();
			guns[i].turret = Obj ("barrel", "Untagged", model.transform);
			guns[i].turret.transform.position = new Vector3 (0, 1, 0);
			guns[i].generator = Obj ("muzzle", "Untagged", guns[i].turret.transform);
			(guns[i].acidBall, guns[i].attackSpeed, guns[i].DMG) = (ball, 2, 40);
		}
		chooseEnemyAcid ch = t.GetComponent<chooseEnemyAcid> ();
		(ch.flame1, ch.flame2, ch.flame3) = (guns[0].gameObject, guns[1].gameObject, guns[2].gameObject);
		// a at (0, 5) is picked; b at (−5, 0) is left alone.
		health a = Enemy (0, 5), b = Enemy (-5, 0);
		// 16 frames (2 s) pick the target but fire nothing; the 17th launches a ball.
		EngineHost.Step (16, Eighth);
		Assert.All (guns, g => Assert.Same (a.gameObject, g.enemy));
		Assert.Equal (0, Count ("ball(Clone)"));
		EngineHost.Step (1, Eighth);
		Assert.Equal (1, Count ("ball(Clone)"));
		// Two frames later the ball has landed: it is gone and a pool sits at y 0.1.
		EngineHost.Step (2, Eighth);
		Assert.Equal ((0, 1), (Count ("ball(Clone)"), Count ("pool(Clone)")));
		Assert.Equal (0.1f, GameObject.Find ("pool(Clone)").transform.position.y);
		// Eight more frames in the pool take 40 from a.
		EngineHost.Step (8, Eighth);
		Assert.Equal (new[] { 960f, 1000f }, new[] { a.life, b.life });
		SphereCollider cloudCol = GameObject.Find ("cloud").GetComponent<SphereCollider> ();
		Assert.True (cloudCol.radius > 0.02f);
		// Ten more frames bring a second ball and pool.
		EngineHost.Step (10, Eighth);
		Assert.Equal (2, Count ("pool(Clone)"));
		// Growth lasts 5 s and adds finishSize whatever the frame rate, here 8 fps.
		EngineHost.Step (24, Eighth);
		// The cloud radius ends near 0.01 + 0.9, within 5%.
		Assert.InRange (cloudCol.radius, 0.01f + 0.9f * 0.95f, 0.01f + 0.9f * 1.05f);
		NoErrors ();
	}

	[Fact]
	public void FieldCannonFiresAShellEveryFourSecondsAndTiltsWhenClicked ()
	{
		// A 0.2 trigger sphere whose selfDestroy leaves a blast.
		GameObject shell = EngineHost.NewAsset ("shell", typeof (Rigidbody), typeof (SphereCollider), typeof (selfDestroy));
		shell.GetComponent<SphereCollider> ().isTrigger = true;
		shell.GetComponent<SphereCollider> ().radius = 0.2f;
		shell.GetComponent<selfDestroy> ().parti = EngineHost.NewAsset ("blast");
		GameObject mount = Obj ("cannon", "Untagged", null, typeof (Animator));
		GameObject c = Obj ("barrel", "Untagged", mount.transform, typeof (BoxCollider), typeof (AudioSource), typeof (cannonshotScript));
		c.layer = 15;
		c.transform.position = new Vector3 (0, 1, 0);
		cannonshotScript cs = c.GetComponent<cannonshotScript> ();
		(cs.cannonballPrefab, cs.parti, cs.Force, cs.move) = (shell, EngineHost.NewAsset ("smoke"), 5, new AudioClip ());
		cs.cannonState = Obj ("aim", "Untagged", mount.transform).transform;
		cs.power = Obj ("bar", "Untagged", null, typeof (UnityEngine.UI.Slider)).GetComponent<UnityEngine.UI.Slider> ();
		// The power slider ranges from 0 to 4.
		cs.power.maxValue = 4;
		cs.canv = Obj ("barCanvas", "Untagged", null, typeof (RectTransform), typeof (Canvas)).GetComponent<Canvas> ();
		cs.canv.transform.position = new Vector3 (0, 2, 0);
		cam.transform.position = new Vector3 (0, 1, -10);
		states.cameraArcher.transform.position = new Vector3 (10, 2, 0);
		health near = Enemy (0, 3, 5000), far = Enemy (6, 3, 5000);
		// After 31 frames (3.875 s) power shows 3.75 and no shell is out, and the bar canvas faces
		// the main camera.
		EngineHost.Step (31, Eighth);
		Assert.Equal (3.75f, cs.power.value);
		Assert.Equal (0, Count ("shell(Clone)"));
		Near ((cam.transform.position - cs.canv.transform.position).normalized, cs.canv.transform.forward);
		// The 32nd frame, at 4 s, fires one shell with one smoke and sets the mount's shooting
		// flag.
		EngineHost.Step (1, Eighth);
		Assert.Equal ((1, 1), (Count ("shell(Clone)"), Count ("smoke(Clone)")));
		Assert.True (mount.GetComponent<Animator> ().GetBool ("shooting"));
		// Half a second later the shell is gone and shooting is cleared: near has lost 2000, far
		// at x 6 nothing, with one blast.
		EngineHost.Step (4, Eighth);
		Assert.Equal (0, Count ("shell(Clone)"));
		Assert.Equal (new[] { 3000f, 5000f }, new[] { near.life, far.life });
		Assert.Equal (1, Count ("blast(Clone)"));
		Assert.False (mount.GetComponent<Animator> ().GetBool ("shooting"));
		// Two taps tilt the aim to −30° pitch; 150 frames let the barrel turn to match.
		EngineHost.Tap ("Fire1");
		EngineHost.Tap ("Fire1");
		Assert.True (Quaternion.Angle (Quaternion.Euler (-30, 0, 0), cs.cannonState.rotation) < 0.1f);
		EngineHost.Step (150);
		Assert.True (Quaternion.Angle (cs.cannonState.rotation, c.transform.rotation) < 0.1f);
		// A third tap returns i to 0 and the aim to level; each of the three taps played the move
		// clip.
		EngineHost.Tap ("Fire1");
		Assert.Equal (0, cs.i);
		Assert.True (Quaternion.Angle (Quaternion.identity, cs.cannonState.rotation) < 0.1f);
		Assert.Equal (3, EngineHost.OneShots (c.GetComponent<AudioSource> ()).Count (s => s == cs.move));
		// In state 1 the bar canvas faces the archer camera: (10, 2, 0) − (0, 2, 0) points along
		// +x.
		states.state = 1;
		EngineHost.Step ();
		Near (Vector3.right, cs.canv.transform.forward);
		NoErrors ();
	}
}
