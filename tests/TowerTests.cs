/*
 * Shared helpers build level-scene objects, and TowerWeaponTests builds the main tower with its
 * machine gun, minigun and plasma gun to check selection, upgrades, firing and heat. Build wires
 * every component field by hand, fills the panel labels by reflection and steps once so start-up
 * runs. Each fact then drives input through Fire and EngineHost and reads gold, damage, label text
 * and one-shot counts. The camera sits at the origin facing +z with an enemy 10 units ahead and a
 * wall behind it, so a shot along the camera hits the enemy unless it is moved.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Level-scene pieces shared by the main tower and special attack tests.</summary>
public abstract class TowerSceneTest : SceneTest
{
	protected static GameObject Asset (string name, params Type[] c) => EngineHost.NewAsset (name, c);
	/// <summary>
	/// Every part is named "part", so tests count clones by their names instead.
	/// </summary>
	protected static GameObject Part (Transform parent, params Type[] c) => Obj ("part", "Untagged", parent, c);
	/// <summary>
	/// Counts found objects by exact name, so clones are matched with their "(Clone)" suffix, e.g.
	/// "boom(Clone)".
	/// </summary>
	protected static int Count (string name) => Object.FindObjectsOfType<Transform> ().Count (t => t.name == name);
	protected static int Shots (AudioSource s) => EngineHost.OneShots (s).Count;
	/// <summary>
	/// Sets both the raw mouse button and the matching input button, Fire1 for 0 and Fire2 for 1,
	/// so scripts reading either see the same press.
	/// </summary>
	protected static void Fire (int button, bool held) { EngineHost.Mouse (button, held); EngineHost.Button ("Fire" + (button + 1), held); }

	protected static gold Gold (int g) { gold m = Add<gold> ("Gold", "gold"); m.g = g; return m; }

	protected static GameObject Terrain () => Obj ("Terrain", "terrain", null, typeof (BalanceScript));

	protected static Camera MainCamera (Vector3 at, Vector3 lookAt)
	{
		GameObject c = Obj ("Main Camera", "MainCamera", null, typeof (Camera), typeof (AudioSource));
		c.transform.position = at;
		c.transform.LookAt (lookAt);
		return c.GetComponent<Camera> ();
	}

	/// <summary>
	/// Tagged "enemy" and given a collider, at the given position and life.
	/// </summary>
	protected static health Enemy (Vector3 at, float life)
	{
		GameObject e = Obj ("Enemy", "enemy", null, typeof (NavMeshAgent), typeof (Animator), typeof (BoxCollider), typeof (health));
		e.transform.position = at;
		e.GetComponent<health> ().life = life;
		return e.GetComponent<health> ();
	}
}

public class TowerWeaponTests : TowerSceneTest
{
	/// <summary>
	/// Handles to the pieces one Build creates, so facts can drive and inspect them.
	/// </summary>
	class Tower
	{
		public mainTowerCanvas panel;
		public machinegun mg;
		public minigun mini;
		public laser beam;
		public heatMinigunScript heat;
		public languageScript lang;
		public GameObject heatBar, hudPanel;
		public gold gold;
		public health enemy;
		public StatesConfigure states;
	}

	static Tower Build ()
	{
		Time.fixedDeltaTime = 0.1f;
		// English only, so label assertions compare with English text.
		languageScript.angielski = true;
		languageScript.polski = languageScript.hiszpanski = languageScript.rosyjski = languageScript.niemiecki = false;
		languageScript.chinese = languageScript.turecki = languageScript.portugalski = false;
		var s = new Tower ();
		// The component is added while its object is inactive, so awakeBool is set before Awake
		// runs on SetActive (true).
		GameObject lg = Obj ("LanguageScript");
		lg.SetActive (false);
		s.lang = lg.AddComponent<languageScript> ();
		s.lang.awakeBool = true;
		lg.SetActive (true);
		// StatesConfigure is disabled so state stays at the value set here; the key test changes
		// it by hand.
		s.states = Terrain ().AddComponent<StatesConfigure> ();
		s.states.enabled = false;
		s.states.state = 2;
		s.gold = Gold (0);
		archerVer1 hero = Obj ("Player", "Player").AddComponent<archerVer1> ();
		hero.enabled = false;
		hero.lvl = 10;
		HUDScript hud = Add<HUDScript> ("HudMain");
		// The turret panel starts closed; opening it stops every weapon, as the last fact checks.
		hud.MainTurretPanel = s.hudPanel = Obj ("MainTurretPanel");
		s.hudPanel.SetActive (false);
		Camera cam = MainCamera (Vector3.zero, Vector3.forward);
		// On the camera's forward axis 10 units ahead, so shots along the camera hit it; the wall
		// at z 30 catches shots once it is moved.
		s.enemy = Enemy (new Vector3 (0, 0, 10), 10000);
		Obj ("Wall", "Untagged", null, typeof (BoxCollider)).transform.position = new Vector3 (0, 0, 30);
		GameObject hit = Asset ("hit"), boom = Asset ("boom");

		GameObject root = Obj ("MainTower");
		s.heat = root.AddComponent<heatMinigunScript> ();
		EventMainTowerScript events = root.AddComponent<EventMainTowerScript> ();
		Transform r = root.transform;

		GameObject m = Part (r, typeof (AudioSource));
		s.mg = m.AddComponent<machinegun> ();
		s.mg.cameraMain = cam;
		(s.mg.fire1, s.mg.fire2, s.mg.pos11, s.mg.pos12, s.mg.pos21, s.mg.pos22) = (Part (r), Part (r), Part (r), Part (r), Part (r), Part (r));
		(s.mg.explosion, s.mg.hit2, s.mg.source, s.mg.fire) = (boom, hit, m.GetComponent<AudioSource> (), new AudioClip ());
		ParticleSystem Ps () => Part (r, typeof (ParticleSystem), typeof (Light)).GetComponent<ParticleSystem> ();
		(s.mg.shoot1, s.mg.shoot2, s.mg.smoke1, s.mg.smoke2) = (Ps (), Ps (), Ps (), Ps ());

		GameObject n = Part (r, typeof (AudioSource));
		s.mini = n.AddComponent<minigun> ();
		s.heat.minigun = n;
		s.heatBar = Obj ("HeatBar", "Untagged", null, typeof (Image));
		(s.mini.fire1, s.mini.fire2, s.mini.explosion, s.mini.hit2) = (Part (r), Part (r), boom, hit);
		(s.mini.source, s.mini.fire, s.mini.CameraMain, s.mini.heatBar) = (n.GetComponent<AudioSource> (), new AudioClip (), cam, s.heatBar.GetComponent<Image> ());
		(s.mini.light1, s.mini.light2) = (Part (r, typeof (Light)).GetComponent<Light> (), Part (r, typeof (Light)).GetComponent<Light> ());
		Part (n.transform, typeof (ParticleSystem), typeof (AddToMinigunListShoot));
		Part (n.transform, typeof (ParticleSystem), typeof (AddToMinigunListSmoke));

		GameObject l = Part (r, typeof (AudioSource));
		s.beam = l.AddComponent<laser> ();
		(s.beam.cameraMain, s.beam.explosion, s.beam.source, s.beam.fire) = (cam, boom, l.GetComponent<AudioSource> (), new AudioClip ());
		(s.beam.fire1, s.beam.fire2, s.beam.slow1, s.beam.slow2, s.beam.barrel1, s.beam.barrel2) = (Part (r), Part (r), Part (r), Part (r), Part (r), Part (r));
		(s.beam.pos11, s.beam.pos12, s.beam.pos21, s.beam.pos22) = (Part (r), Part (r), Part (r), Part (r));
		(s.beam.fast1, s.beam.fast2, s.beam.L1, s.beam.L2) = (Ps ().gameObject, Ps ().gameObject, Ps ().gameObject, Ps ().gameObject);
		(events.machinegun, events.minigun, events.laser) = (m, n, l);

		s.panel = Add<mainTowerCanvas> ("TowerCanvas");
		// Every Text field of mainTowerCanvas gets a label named after it.
		foreach (var f in typeof (mainTowerCanvas).GetFields ().Where (f => f.FieldType == typeof (Text)))
			f.SetValue (s.panel, Label (f.Name).GetComponent<Text> ());
		(s.panel.heatBar, s.panel.machingunTurret, s.panel.minigunTurret, s.panel.laserTurret) = (s.heatBar, m, n, l);
		// One frame for start-up; the first fact shows this sets level-one stats and labels.
		EngineHost.Step ();
		return s;
	}

	/// <summary>
	/// Asserts that only the chosen turret is active, that its label reads Selected and the others
	/// Select, and that the heat bar shows only for the minigun, index 1.
	/// </summary>
	static void Chosen (Tower s, int weapon)
	{
		var turrets = new[] { s.panel.machingunTurret, s.panel.minigunTurret, s.panel.laserTurret };
		var labels = new[] { s.panel.chooseMachingun, s.panel.chooseMinigun, s.panel.chooseLaser };
		for (int i = 0; i < 3; i++) {
			Assert.Equal (i == weapon, turrets[i].activeSelf);
			Assert.Equal (i == weapon ? "Selected" : "Select", labels[i].text);
		}
		Assert.Equal (weapon == 1, s.heatBar.activeSelf);
	}

	[Fact]
	public void StartSetsLevelOneAndChoosingSwitchesWeapon ()
	{
		Tower s = Build ();
		mainTowerCanvas p = s.panel;
		Assert.Equal (new[] { 45f, 0.45f, 25f, 0.25f, 5f, 0.05f }, new[] { s.mg.dmg, s.mg.speed, s.mini.dmg, s.mini.speed, s.beam.dmg, s.beam.speed });
		Assert.Equal (new[] { "Machine gun", "Minigun", "Plasma gun" }, new[] { p.machingun.text, p.minigun.text, p.laser.text });
		Assert.Equal ("Level 1          LvlUp: -300", p.levelMinigun.text);
		Assert.Equal (("Damage: 45", "Attack speed: 0.25", "-500"), (p.damageMachingun.text, p.attackSpeedMinigun.text, p.upgradeLaser.text));
		Chosen (s, 0);
		p.ChooseMinigun ();
		Chosen (s, 1);
		p.ChooseLaser ();
		Chosen (s, 2);
		p.ChooseMashingun ();
		Chosen (s, 0);

		// W is ignored while state is 0 and picks the minigun at state 2; E picks the plasma gun
		// and Q the machine gun.
		s.states.state = 0;
		EngineHost.Tap (KeyCode.W);
		Chosen (s, 0);
		s.states.state = 2;
		EngineHost.Tap (KeyCode.W);
		Chosen (s, 1);
		EngineHost.Tap (KeyCode.E);
		Chosen (s, 2);
		EngineHost.Tap (KeyCode.Q);
		Chosen (s, 0);
		NoErrors ();
	}

	[Fact]
	public void UpgradesPayRaiseToNineAndRefuseWithoutGold ()
	{
		Tower s = Build ();
		mainTowerCanvas p = s.panel;
		// One coin short of the 100 price: refused, nothing changes.
		s.gold.g = 99;
		p.UpgradeMachingun ();
		Assert.Equal ((99, 45f, "-100"), (s.gold.g, s.mg.dmg, p.upgradeMachingun.text));
		s.gold.g = 100;
		// At level 2 damage is 50, speed 0.4 and the next price 150.
		p.UpgradeMachingun ();
		Assert.Equal ((0, 50f, 0.4f), (s.gold.g, s.mg.dmg, s.mg.speed));
		Assert.Equal (("Level 2          LvlUp: -150", "-150", "Damage: 50"), (p.levelMachingun.text, p.upgradeMachingun.text, p.damageMachingun.text));
		// Now with 0 gold, refused.
		p.UpgradeMachingun ();
		Assert.Equal (50f, s.mg.dmg);

		// The loop raises all three to level 9: seven paid machine gun upgrades, as it started at
		// 2 and its eighth call is refused, and eight each for the minigun and plasma gun,
		// spending exactly 11300.
		s.gold.g = 2100 + 3800 + 5400;
		for (int i = 0; i < 8; i++) { p.UpgradeMachingun (); p.UpgradeMinigun (); p.UpgradeLaser (); }
		Assert.Equal (0, s.gold.g);
		Assert.Equal (new[] { 15f, 0.05f, 25f, 0.05f, 35f, 0.05f }, new[] { s.mg.dmg, s.mg.speed, s.mini.dmg, s.mini.speed, s.beam.dmg, s.beam.speed });
		Assert.Equal (new[] { "Max", "Max", "Max", "Level 9", "Damage: 25" }, new[] { p.upgradeMachingun.text, p.upgradeMinigun.text, p.upgradeLaser.text, p.levelLaser.text, p.damageMinigun.text });
		s.gold.g = 1000;
		// At Max nothing is charged even with gold to spare.
		p.UpgradeMachingun (); p.UpgradeMinigun (); p.UpgradeLaser ();
		Assert.Equal (1000, s.gold.g);
		NoErrors ();
	}

	[Fact]
	public void MachineGunHitsAlongTheCameraEverySpeedSeconds ()
	{
		Tower s = Build ();
		// Held for 1 s: two shots of 90 each reach the enemy, each leaving a hit effect and no
		// explosion.
		Fire (0, true);
		EngineHost.Run (1);
		Assert.Equal (2, Shots (s.mg.source));
		Assert.Equal (10000 - 2 * 90, s.enemy.life);
		Assert.Equal ((2, 0), (Count ("hit(Clone)"), Count ("boom(Clone)")));
		// Moved off the camera axis, the next shot goes on to the wall and leaves an explosion
		// instead.
		s.enemy.transform.position = new Vector3 (5, 0, 10);
		EngineHost.Run (0.5f);
		Assert.Equal ((3, 1), (Shots (s.mg.source), Count ("boom(Clone)")));
		Assert.False (s.mg.smoke1.isPlaying);
		Fire (0, false);
		EngineHost.Step ();
		// Smoke plays only once the button is released.
		Assert.True (s.mg.smoke1.isPlaying && s.mg.smoke2.isPlaying);
		NoErrors ();
	}

	[Fact]
	public void MinigunSpinsUpFiresHeatsLocksAndCools ()
	{
		Tower s = Build ();
		s.panel.ChooseMinigun ();
		Fire (1, true); Fire (0, true);
		// Both buttons held; 58 frames of 0.05 s, 2.9 s, pass with no shot while it spins up.
		EngineHost.Step (58, 0.05f);
		Assert.Equal (0, Shots (s.mini.source));
		int frames = 0;
		while (s.heat.heat < 300 && frames++ < 3000) EngineHost.Step (1, 0.05f);
		// 100 shots of 50 each: 5000 damage.
		Assert.Equal (100, Shots (s.mini.source));
		Assert.Equal (10000 - 100 * 50, s.enemy.life);
		// Locked for 5 s: no shots, and heat falls to about 150, which the bar shows as heat /
		// 300.
		EngineHost.Run (5, 0.05f);
		Assert.Equal (100, Shots (s.mini.source));
		Assert.InRange (s.heat.heat, 140, 160);
		Assert.Equal (s.heat.heat / 300f, s.heatBar.GetComponent<Image> ().fillAmount);
		// After 6 s more, firing resumes.
		EngineHost.Run (6, 0.05f);
		Assert.True (Shots (s.mini.source) > 100);
		Fire (1, false); Fire (0, false);
		s.panel.ChooseMashingun ();
		// Released and switched away, the heat drops 3 in 0.1 s, 30 a second, and is at 0 or below
		// within a second.
		float heat = s.heat.heat;
		EngineHost.Run (0.1f, 0.05f);
		Assert.Equal (heat - 3, s.heat.heat, 1);
		EngineHost.Run (1, 0.05f);
		Assert.True (s.heat.heat <= 0);
		NoErrors ();
	}

	[Fact]
	public void PlasmaGunShowsBeamsAndHitsEverySpeedSeconds ()
	{
		Tower s = Build ();
		s.panel.ChooseLaser ();
		Fire (0, true);
		// In 0.5 s both beams are on and the slow effect off, the fast particles emit at 8, and 8
		// to 10 shots land, each taking 10 and leaving one explosion.
		EngineHost.Run (0.5f);
		Assert.True (s.beam.fire1.activeSelf && s.beam.fire2.activeSelf && !s.beam.slow1.activeSelf);
		Assert.Equal (8, s.beam.fast1.GetComponent<ParticleSystem> ().emissionRate);
		int shots = Shots (s.beam.source);
		Assert.InRange (shots, 8, 10);
		Assert.Equal (10000 - 10 * shots, s.enemy.life, 3);
		Assert.Equal (shots, Count ("boom(Clone)"));
		Fire (0, false);
		// On release the beams go off and the slow effect returns.
		EngineHost.Step ();
		Assert.True (!s.beam.fire1.activeSelf && s.beam.slow1.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void WeaponsHoldFireWhileTheTurretPanelIsOpen ()
	{
		Tower s = Build ();
		// With the turret panel open, none of the three weapons fires over 4 s and the enemy keeps
		// its full life.
		s.hudPanel.SetActive (true);
		Fire (1, true); Fire (0, true);
		EngineHost.Run (1);
		s.panel.ChooseMinigun ();
		EngineHost.Run (2);
		s.panel.ChooseLaser ();
		EngineHost.Run (1);
		Assert.False (s.beam.fire1.activeSelf);
		Assert.Equal (0, Shots (s.mg.source) + Shots (s.mini.source) + Shots (s.beam.source));
		Assert.Equal (10000, s.enemy.life);
		// Closing the panel lets the held plasma gun fire within 0.2 s.
		s.hudPanel.SetActive (false);
		EngineHost.Run (0.2f);
		Assert.True (s.beam.fire1.activeSelf && Shots (s.beam.source) > 0);
		NoErrors ();
	}
}
