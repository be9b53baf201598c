/*
 * Tests of the hero controller archerVer1 and the view-state, camera, buff and HUD scripts around
 * it. Level builds the scene by hand: a terrain carrying StatesConfigure and three other scripts,
 * tagged HUD widgets, and the hero with its camera, whose widget, panel and sound fields are
 * filled by reflection; HeroView then runs one frame and taps Alpha2 to enter state 1, the hero
 * view. Tests feed keys, mouse buttons, axes and the pointer through EngineHost, advance time with
 * Run or Step, and read fields, animator bools, active flags and sound names. The last three tests
 * build only the scripts they exercise.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandIn;
using Xunit;

public class HeroTests : SceneTest
{
	archerVer1 hero;
	Animator anim;
	StatesConfigure states;
	GameObject tree, lvlUp, camera2, camera3, heroCam, mainTurret;
	gold money;

	static AudioClip Clip (string n) => new AudioClip { name = n };
	static T Ui<T> (string name, string tag = "Untagged") where T : Component => Obj (name, tag).AddComponent<T> ();
	static Transform At (string name, Vector3 p, Transform parent = null) { Transform t = Obj (name, "Untagged", parent).transform; t.localPosition = p; return t; }
	static string[] Sounds (Component c) => EngineHost.OneShots (c.GetComponent<AudioSource> ()).Select (a => a.name).ToArray ();
	static T Trigger<T> (string name, Vector3 p, float radius) where T : Component
	{
		GameObject go = Obj (name, "Untagged", null, typeof (AudioSource), typeof (SphereCollider));
		go.GetComponent<SphereCollider> ().isTrigger = true;
		go.GetComponent<SphereCollider> ().radius = radius;
		go.transform.position = p;
		return go.AddComponent<T> ();
	}
	/// <summary>
	/// All bolt prefabs share one shape: a trigger sphere of radius 6 with a Rigidbody and
	/// boltScript.
	/// </summary>
	static GameObject Bolt (string name)
	{
		GameObject b = EngineHost.NewAsset (name, typeof (Rigidbody), typeof (SphereCollider), typeof (boltScript));
		b.GetComponent<SphereCollider> ().isTrigger = true;
		b.GetComponent<SphereCollider> ().radius = 6;
		return b;
	}

	/// <summary>A level: the terrain with the view states and placement scripts, the HUD, and the hero.</summary>
	void Level ()
	{
		languageScript.angielski = true;
		// The pointer starts at (960, 540), the centre of the 1920 × 1080 screen whose edges the
		// RTS test uses.
		EngineHost.MousePosition = new Vector3 (960, 540);
		GameObject terrain = Obj ("Terrain", "terrain", null, typeof (AudioSource));
		states = terrain.AddComponent<StatesConfigure> ();
		terrain.AddComponent<BalanceScript> ();
		terrain.AddComponent<mouseclick2> ();
		terrain.AddComponent<mouseclicks> ();
		Obj ("Canvas", "canvas", null, typeof (Canvas), typeof (AudioSource), typeof (canvScript));
		money = Ui<gold> ("Gold", "gold");
		Ui<languageScript> ("LanguageScript").startBool = true;
		tree = Obj ("Tree", "tree");
		lvlUp = Obj ("LvlUp", "lvlUp");
		Ui<Text> ("Level", "level");
		Ui<Text> ("Eb", "ebtext");
		Ui<Text> ("Bb", "bbtext");
		Ui<Slider> ("LvlBar", "lvlBar");
		Obj ("Campos", "Campos");

		GameObject h = Obj ("Archer", "Player", null, typeof (Animator), typeof (AudioSource), typeof (NavMeshAgent), typeof (SphereCollider));
		hero = h.AddComponent<archerVer1> ();
		anim = h.GetComponent<Animator> ();
		heroCam = Obj ("ArcherCam", "Untagged", h.transform, typeof (Camera), typeof (BloomOptimized));
		// The hero's HUD widgets, panels and sounds.
		foreach (FieldInfo f in typeof (archerVer1).GetFields ())
			if (f.FieldType == typeof (AudioClip)) f.SetValue (hero, Clip (f.Name));
			else if (f.FieldType == typeof (Image) || f.FieldType == typeof (Text) || f.FieldType == typeof (Button))
				f.SetValue (hero, Obj (f.Name, "Untagged", null, f.FieldType).GetComponent (f.FieldType));
			else if (f.FieldType == typeof (GameObject) && (f.Name.EndsWith ("O") || f.Name == "help")) f.SetValue (hero, Obj (f.Name));
		// Every AudioClip field now holds a clip named after the field, which is how Sounds can
		// report pep, buy, lvlUpSound and the rest.
		hero.ammo = Bolt ("Bolt");
		hero.energyAmmo = Bolt ("EnergyBolt");
		hero.burstAmmo = Bolt ("BurstBolt");
		hero.shootplace = At ("ShootPlace", new Vector3 (0, 1, 1), h.transform);
		hero.shot1 = At ("Shot1", new Vector3 (-1, 1, 1), h.transform);
		hero.shot2 = At ("Shot2", new Vector3 (1, 1, 1), h.transform);
		hero.respawnTransform = At ("Respawn", new Vector3 (0, 0, -20));
		hero.crosshair = new Texture2D ();
		hero.slider = Ui<Slider> ("BuffBar");
		// maxValue 50 matches the fifty-second buff the buff test expects the slider to show.
		hero.slider.maxValue = 50;

		states.Player = h;
		states.terrain = terrain;
		states.camera2 = camera2 = Obj ("RTSCam", "MainCamera", null, typeof (Camera), typeof (AudioSource), typeof (RTSCamera));
		states.camera3 = camera3 = Obj ("TurretCam", "Untagged", null, typeof (Camera));
		states.cameraArcher = heroCam;
		states.mainTurret = mainTurret = Obj ("MainTurret");
		states.hud1 = Ui<Canvas> ("Hud1");
		states.hud2 = Ui<Canvas> ("Hud2");
		states.hud3 = Ui<Canvas> ("Hud3");
		states.click = Clip ("click");
		states.transform1 = At ("TowerDoor", new Vector3 (0, 0, 20));
		states.transform2 = At ("TowerTop", new Vector3 (0, 10, 22));
	}

	void HeroView () { Level (); EngineHost.Step (); EngineHost.Tap (KeyCode.Alpha2); }

	[Fact]
	public void HeroMovesAndTurnsButNotWhileAttackingOrDead ()
	{
		HeroView ();
		EngineHost.Key (KeyCode.W, true);
		EngineHost.Run (1);
		// W for one second moves the hero 5 along +z; S for one second then brings it back to 2,
		// so backing is slower than running forward.
		Assert.Equal (5, hero.transform.position.z, 2);
		Assert.True (anim.GetBool ("isRunning"));
		EngineHost.Key (KeyCode.W, false);
		EngineHost.Key (KeyCode.S, true);
		EngineHost.Run (1);
		Assert.Equal (2, hero.transform.position.z, 2);
		Assert.True (anim.GetBool ("isRunningB"));
		Assert.False (anim.GetBool ("isRunning"));
		EngineHost.Key (KeyCode.S, false);

		// Mouse X alone does not turn the hero; with the right mouse button held, one frame of
		// Mouse X 2 turns it 14°.
		EngineHost.Axis ("Mouse X", 2);
		EngineHost.Step ();
		Assert.Equal (0, hero.transform.eulerAngles.y, 2);
		EngineHost.Mouse (1, true);
		EngineHost.Step ();
		Assert.Equal (14, hero.transform.eulerAngles.y, 2);
		EngineHost.Mouse (1, false);

		// While the animator plays Attack, W must not move the hero.
		anim.Play ("Attack");
		EngineHost.Key (KeyCode.W, true);
		EngineHost.Run (1);
		Assert.Equal (2, hero.transform.position.z, 2);
		anim.Play ("Idle");
		// Health 0 makes the hero dead within the second, after which neither W nor the
		// right-button turn has any effect.
		hero.health = 0;
		EngineHost.Mouse (1, true);
		EngineHost.Run (1);
		Assert.True (hero.isDead);
		Assert.Equal (2, hero.transform.position.z, 2);
		Assert.Equal (14, hero.transform.eulerAngles.y, 2);
		NoErrors ();
	}

	[Fact]
	public void HeroShootsWhenReadyAndBoltsHurtEnemiesForExperience ()
	{
		HeroView ();
		money.g = 100;
		health enemy = Obj ("Enemy", "enemy", null, typeof (BoxCollider)).AddComponent<health> ();
		enemy.transform.position = new Vector3 (0, 1, 30);
		enemy.GetComponent<BoxCollider> ().size = new Vector3 (4, 4, 2);
		// The ready sound pep must play once between 0.9 and 1.1 s into the hero view, and the
		// bolt icon lights with it.
		EngineHost.Run (0.9f);
		Assert.DoesNotContain ("pep", Sounds (hero));
		EngineHost.Run (0.2f);
		Assert.Single (Sounds (hero), "pep");
		Assert.True (hero.boltIMG.enabled);
		EngineHost.Tap (KeyCode.D);
		EngineHost.Tap (KeyCode.A);
		Assert.False (anim.GetBool ("isAttacking2") || anim.GetBool ("isAttacking3"));
		EngineHost.Tap ("Fire1");
		Assert.True (anim.GetBool ("isAttacking"));

		// AnimationEvent releases the bolt at shootplace, ends the attack and clears the icon;
		// Fire1 straight after does nothing, the hero not being ready again.
		hero.AnimationEvent ();
		Assert.False (anim.GetBool ("isAttacking"));
		Assert.False (hero.boltIMG.enabled);
		GameObject bolt = GameObject.Find ("Bolt(Clone)");
		Assert.Equal (hero.shootplace.position, bolt.transform.position);
		EngineHost.Tap ("Fire1");
		Assert.False (anim.GetBool ("isAttacking"));
		EngineHost.Run (0.2f);
		Assert.True (bolt == null);
		// A plain bolt must take 100 off the enemy's 1000 life and give 50 experience within 0.2
		// s.
		Assert.Equal (900, enemy.life);
		Assert.Equal (50, hero.exp);

		hero.buyEnergy ();
		hero.buyBurst ();
		EngineHost.Run (1);
		EngineHost.Tap (KeyCode.D);
		Assert.True (anim.GetBool ("isAttacking2"));
		hero.AnimationEvent2 ();
		Assert.Equal (0, hero.energyBolts);
		Assert.NotNull (GameObject.Find ("EnergyBolt(Clone)"));
		EngineHost.Run (1);
		EngineHost.Tap (KeyCode.A);
		Assert.True (anim.GetBool ("isAttacking3"));
		hero.AnimationEvent3 ();
		Assert.Equal (0, hero.burstBolts);
		Assert.NotNull (GameObject.Find ("BurstBolt(Clone)"));
		// Together the energy and burst bolts must take a further 200, 900 to 700.
		EngineHost.Run (0.5f);
		Assert.Equal (700, enemy.life);

		hero.buff1 = true;
		hero.AnimationEvent ();
		Assert.Equal (new[] { hero.shootplace.position, hero.shot1.position, hero.shot2.position },
			Object.FindObjectsOfType<boltScript> ().Select (b => b.transform.position));
		// A wall at z 10 between hero and enemy must stop all three buffed bolts, leaving the
		// enemy at 700.
		Obj ("Wall", "Untagged", null, typeof (BoxCollider)).transform.position = new Vector3 (0, 1, 10);
		EngineHost.Run (0.5f);
		Assert.Equal ((0, 700f), (Object.FindObjectsOfType<boltScript> ().Length, enemy.life));
		NoErrors ();
	}

	[Fact]
	public void HeroBuysUpToFifteenBoltsOfEachKindWhileGoldLasts ()
	{
		HeroView ();
		// money.g falls from 50 to 5 for one bolt of each kind; with burst bolts at 25 each
		// (below), an energy bolt costs 20.
		money.g = 50;
		EngineHost.Tap (KeyCode.E);
		EngineHost.Tap (KeyCode.Q);
		Assert.Equal ((1, 1, 5), (hero.energyBolts, hero.burstBolts, money.g));
		Assert.Equal (new[] { "buy", "buy" }, Sounds (hero).Where (n => n != "pep"));
		Assert.Equal ("1", GameObject.FindWithTag ("ebtext").GetComponent<Text> ().text);
		hero.buyEnergy ();
		Assert.Equal ((1, 5), (hero.energyBolts, money.g));
		money.g = 1000;
		// Burst bolts stop at 15: the 14 bought at 25 each take money.g from 1000 to 650.
		for (int i = 0; i < 20; i++) hero.buyBurst ();
		Assert.Equal ((15, 650), (hero.burstBolts, money.g));
		EngineHost.Tap (KeyCode.Alpha1);
		EngineHost.Tap (KeyCode.E);
		Assert.Equal ((1, 650), (hero.energyBolts, money.g));
		NoErrors ();
	}

	[Fact]
	public void HeroLevelsUpAndSpendsSkillPointsOnTheTreeInOrder ()
	{
		HeroView ();
		Text maxHp = hero.maxHp, level = GameObject.FindWithTag ("level").GetComponent<Text> ();
		Slider bar = GameObject.FindWithTag ("lvlBar").GetComponent<Slider> ();
		Assert.False (lvlUp.activeSelf);
		// 250 experience must give level 2 with experience reset to 0, a level bar of 400, maximum
		// health 120 and one skill point.
		hero.exp = 250;
		EngineHost.Step (2);
		Assert.Equal ((2, 0f, "2", 400f), (hero.lvl, hero.exp, level.text, bar.maxValue));
		Assert.Equal ("100/120", maxHp.text);
		Assert.True (lvlUp.activeSelf);
		Assert.Equal ("1", hero.isLVLtext.text);
		Assert.Contains ("lvlUpSound", Sounds (hero));
		// Eight frames of ample experience must end at level 10; the nine accepted purchases below
		// then use up the points.
		for (int i = 0; i < 8; i++) { hero.exp = 100000; EngineHost.Step (); }
		Assert.Equal (10, hero.lvl);

		// Within each tier the One button must come first, then Two, then Three; out-of-order or
		// repeated calls play error (e) and accepted ones buySkill (b), giving eebeebb for this
		// tier.
		hero.OneTwoBtn ();
		hero.OneThreeBtn ();
		hero.OneOneBtn ();
		hero.OneOneBtn ();
		hero.OneThreeBtn ();
		hero.OneTwoBtn ();
		hero.OneThreeBtn ();
		Assert.Equal ("Fast", hero.blessing1.text);
		hero.health = 50;
		EngineHost.Step ();
		Assert.Equal (50.12f, hero.health, 3);
		hero.TwoTwoBtn ();
		hero.TwoThreeBtn ();
		hero.TwoOneBtn ();
		hero.TwoThreeBtn ();
		// After TwoOne an energy bolt costs 15 instead of 20; after the whole tier the two
		// purchases cost 15 together and blessing2 reads -15.
		money.g = 100;
		hero.buyEnergy ();
		Assert.Equal (85, money.g);
		hero.TwoTwoBtn ();
		hero.TwoThreeBtn ();
		hero.buyEnergy ();
		hero.buyBurst ();
		Assert.Equal ((70, "-15"), (money.g, hero.blessing2.text));
		hero.ThreeTwoBtn ();
		hero.ThreeThreeBtn ();
		hero.ThreeOneBtn ();
		hero.ThreeThreeBtn ();
		// ThreeOne must lift dmgsuma to 350; the whole tier then shows 710 maximum damage, +75/L
		// and blessLVL 30.
		EngineHost.Step ();
		Assert.Equal (350, hero.dmgsuma);
		hero.ThreeTwoBtn ();
		hero.ThreeThreeBtn ();
		EngineHost.Step ();
		Assert.Equal (("710", "+75/L", 30), (hero.maxDmg.text, hero.blessing3.text, hero.blessLVL));
		// First letters of the error and buySkill sounds in order: 19 button calls, nine accepted.
		Assert.Equal ("eebeebbeebebbeebebb", string.Concat (Sounds (hero).Where (n => n is "error" or "buySkill").Select (n => n[0])));
		Assert.False (lvlUp.activeSelf);
		Assert.All (new[] { hero.btn1, hero.btn2, hero.btn3, hero.btn4, hero.btn5, hero.btn6, hero.btn7, hero.btn8, hero.btn9 }, b => Assert.False (b.interactable));

		Assert.False (tree.activeSelf);
		// C opens the tree after a frame and closes it at once; treeActive and treeInActive do the
		// same by button, and openTree must be heard twice in all.
		EngineHost.Tap (KeyCode.C);
		EngineHost.Step ();
		Assert.True (tree.activeSelf);
		EngineHost.Tap (KeyCode.C);
		Assert.False (tree.activeSelf);
		hero.treeActive ();
		EngineHost.Step (2);
		Assert.True (tree.activeSelf);
		hero.treeInActive ();
		EngineHost.Step ();
		Assert.False (tree.activeSelf);
		Assert.Equal (2, Sounds (hero).Count (n => n == "openTree"));
		EngineHost.Tap (KeyCode.H);
		EngineHost.Step ();
		Assert.True (hero.help.activeSelf);
		hero.helpPanel ();
		EngineHost.Step ();
		Assert.False (hero.help.activeSelf);
		NoErrors ();
	}

	/// <summary>
	/// A buff stand at (x, 0, 0): a radius-1 trigger with two particle objects, the hero's camera
	/// as camera1, a label one unit above it and three panels, each with a child made by Label.
	/// </summary>
	BufferVer1 Buffer (float x)
	{
		BufferVer1 b = Trigger<BufferVer1> ("Buffer", new Vector3 (x, 0, 0), 1);
		(b.parti1, b.parti2, b.camera1) = (Obj ("Particles1"), Obj ("Particles2"), heroCam);
		b.buffCanvas = Obj ("BuffLabel").AddComponent<RectTransform> ();
		b.buffCanvas.position = new Vector3 (x, 1, 0);
		GameObject Panel (string n) { GameObject p = Obj (n, "Untagged", null, typeof (Image)); Label ("Text", p.transform); return p; }
		(b.buffer1, b.buffer2, b.buffer3) = (Panel ("Buff1"), Panel ("Buff2"), Panel ("Buff3"));
		(b.buff, b.buffout) = (Clip ("buff"), Clip ("buffout"));
		return b;
	}

	/// <summary>
	/// Waits until b.i equals shown, then moves the hero onto the stand and lets two frames pass
	/// for the trigger.
	/// </summary>
	void Touch (BufferVer1 b, int shown)
	{
		while (b.i != shown) EngineHost.Step ();
		hero.transform.position = b.transform.position;
		EngineHost.Step (2);
	}

	[Fact]
	public void HeroTakesTheBuffShownForFiftySeconds ()
	{
		HeroView ();
		BufferVer1 a = Buffer (10), b = Buffer (20), c = Buffer (30);
		BloomOptimized bloom = heroCam.GetComponent<BloomOptimized> ();
		// The stand switches from buffer1 to buffer2 within 0.6 s, with bloom below 0.37 while
		// nothing is taken.
		EngineHost.Step ();
		Assert.Equal ((true, false, false), (a.buffer1.activeSelf, a.buffer2.activeSelf, a.buffer3.activeSelf));
		EngineHost.Run (0.6f);
		Assert.Equal ((false, true, false), (a.buffer1.activeSelf, a.buffer2.activeSelf, a.buffer3.activeSelf));
		Assert.True (bloom.intensity < 0.37f);

		// Taking buff1 must hide the stand's particles, raise bloom above 2, play buff on the
		// stand and fill the slider to 50.
		Touch (a, 0);
		Assert.True (hero.buff1 && hero.buff1O.activeSelf && hero.buff1i.enabled);
		Assert.False (a.parti1.activeSelf);
		Assert.True (bloom.intensity > 2);
		Assert.Equal (new[] { "buff" }, Sounds (a));
		Assert.Equal (50, hero.slider.value, 1);
		float picked = Time.time;
		EngineHost.Run (1);
		Assert.True (bloom.intensity < 0.37f);
		Assert.True (a.buffCanvas.position.y > 2);
		Assert.Equal (0, a.i);
		hero.health = 50;
		Touch (b, 1);
		Assert.True (hero.buff2 && hero.health > 50);
		Touch (c, 2);
		Assert.True (hero.buff3);
		Assert.Equal (7.5f, hero.Speed);
		EngineHost.Run (3);
		// Three seconds later the label must be back at (10, 1, 0) and the slider below 46.
		Assert.Equal (new Vector3 (10, 1, 0), a.buffCanvas.position);
		Assert.True (hero.slider.value < 46);

		// Advances to 49.9 s after the first pickup, when all three buffs must still be on; by
		// 50.1 s buff1 ends, its particles return and buffout plays.
		EngineHost.Run (picked + 49.9f - Time.time, 0.1f);
		Assert.True (hero.buff1 && hero.buff2 && hero.buff3);
		EngineHost.Run (0.2f);
		Assert.False (hero.buff1);
		Assert.True (a.parti1.activeSelf);
		Assert.Equal (new[] { "buff", "buffout" }, Sounds (a));
		// buff2 and buff3 were taken later, so they end within three more seconds, Speed returns
		// from 7.5 to 5 and the slider to 0.
		EngineHost.Run (3);
		Assert.False (hero.buff2 || hero.buff3);
		Assert.Equal ((5f, 0f), (hero.Speed, hero.slider.value));
		NoErrors ();
	}

	[Fact]
	public void DeadHeroLosesBuffsAndRespawnsWhenTheOverlayDrains ()
	{
		HeroView ();
		hero.buff2 = hero.buff3 = true;
		hero.transform.position = new Vector3 (5, 0, 5);
		// An enemy bolt two units from the hero, with 150 damage against 100 health.
		boltDriveScript shot = Trigger<boltDriveScript> ("EnemyBolt", new Vector3 (5, 0, 3), 0.2f);
		shot.dmg = 150;
		EngineHost.Run (0.2f);
		Assert.True (shot == null);
		Assert.True (hero.isDead && anim.GetBool ("isDead"));
		Assert.False (hero.buff2 || hero.buff3);
		// Still dead and in place 59.2 s after the shot appeared; by 60.7 s the hero is back at
		// the respawn point with full health, the agent on and the redResp overlay empty.
		EngineHost.Run (59, 0.1f);
		Assert.True (hero.isDead);
		Assert.Equal (new Vector3 (5, 0, 5), hero.transform.position);
		EngineHost.Run (1.5f, 0.1f);
		Assert.False (hero.isDead || anim.GetBool ("isDead"));
		Assert.True (anim.GetBool ("isRespawned") && hero.GetComponent<NavMeshAgent> ().enabled);
		Assert.Equal ((100f, 0f), (hero.health, hero.redResp.fillAmount));
		Assert.Equal (hero.respawnTransform.position, hero.transform.position);
		NoErrors ();
	}

	[Fact]
	public void ViewStatesSwitchCamerasHudsAndTakeTheHeroIntoTheTower ()
	{
		Level ();
		GameObject turretUi = Obj ("TurretPanel", "CanvasTurrets", null, typeof (Canvas), typeof (MeshRenderer));
		Trigger<changer3> ("TowerEntry", new Vector3 (0, 0, 20), 2);
		NavMeshAgent agent = hero.GetComponent<NavMeshAgent> ();
		Canvas[] huds = { states.hud1, states.hud2, states.hud3 };
		Behaviour[] overview = { camera2.GetComponent<RTSCamera> (), states.GetComponent<mouseclicks> (), states.GetComponent<mouseclick2> () };
		// Checks the state, which of RTS camera, hero camera, turret camera, main turret and
		// hud1–hud3 are shown, whether the overview scripts run, the agent's angular speed (120
		// only in state 1, else 620) and that the cursor hides only in state 2.
		void Is (int state, bool rts, params bool[] shown)
		{
			Assert.Equal (state, states.state);
			Assert.Equal (shown, new[] { camera2.activeSelf, heroCam.activeSelf, camera3.activeSelf, mainTurret.activeSelf }.Concat (huds.Select (h => h.enabled)));
			Assert.All (overview, b => Assert.Equal (rts, b.enabled));
			Assert.Equal (state == 1 ? 120 : 620, agent.angularSpeed);
			Assert.Equal (state != 2, Cursor.visible);
		}
		EngineHost.Step ();
		Is (0, true, true, false, false, false, true, false, false);
		EngineHost.Tap (KeyCode.Space);
		Assert.Equal (0, states.state);
		EngineHost.Tap (KeyCode.Alpha2);
		Is (1, false, false, true, false, false, false, true, false);
		Assert.False (turretUi.GetComponent<Canvas> ().enabled || turretUi.GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (new[] { "click" }, Sounds (states));

		// z 19 is inside the radius-2 entry trigger at z 20, which must set AtTower before Alpha3
		// takes the hero into the tower.
		hero.transform.position = new Vector3 (0, 0, 19);
		EngineHost.Step (2);
		Assert.True (hero.AtTower);
		EngineHost.Tap (KeyCode.Alpha3);
		Is (2, false, false, false, true, true, false, false, true);
		// Inside the tower the agent is off and the hero stands at TowerTop; leaving by Alpha2 or
		// Alpha1 puts it at TowerDoor with the agent back on.
		Assert.True (hero.InTower && !agent.enabled);
		Assert.Equal (states.transform2.position, hero.transform.position);
		Assert.True (hero.AtTower);
		EngineHost.Tap (KeyCode.Alpha2);
		Is (1, false, false, true, false, false, false, true, false);
		Assert.True (!hero.InTower && agent.enabled);
		Assert.Equal (states.transform1.position, hero.transform.position);
		hero.transform.position = Vector3.zero;
		EngineHost.Step (2);
		Assert.False (hero.AtTower);
		EngineHost.Tap (KeyCode.Alpha1);
		Is (0, true, true, false, false, false, true, false, false);

		hero.transform.position = new Vector3 (0, 0, 19);
		EngineHost.Step (2);
		EngineHost.Tap (KeyCode.Alpha3);
		Assert.True (hero.InTower && !agent.enabled);
		EngineHost.Tap (KeyCode.Alpha1);
		Is (0, true, true, false, false, false, true, false, false);
		Assert.True (!hero.InTower && agent.enabled);
		Assert.Equal (states.transform1.position, hero.transform.position);
		NoErrors ();
	}

	[Fact]
	public void RtsCamerasPanAtScreenEdgesAndZoomWithinLimits ()
	{
		RTSCamera rts = Ui<RTSCamera> ("Cam");
		rts.gameObject.AddComponent<AudioSource> ();
		rts.click = Clip ("click");
		(rts.transform.position, rts.transform.rotation) = (new Vector3 (0, 21, 0), Quaternion.Euler (45, 0, 0));
		Transform one = Ui<RTSCamera1> ("Cam1").transform;
		one.gameObject.AddComponent<AudioSource> ();
		one.position = new Vector3 (-10, 5, 0);
		Transform cam = rts.transform;

		// With the pointer on the top edge for one second the camera must reach z 31, RTSCamera1
		// must not move in x, and seven click sounds must have played.
		EngineHost.MousePosition = new Vector3 (960, 1080);
		EngineHost.Run (1);
		Assert.Equal (31, cam.position.z, 1);
		Assert.Equal (-10, one.position.x);
		Assert.Equal (7, Sounds (rts).Length);
		// The ranges allow one frame past each bound: the camera stops near z 110 at the top edge
		// and near z -2 at the bottom.
		cam.position = new Vector3 (0, 21, 109);
		EngineHost.Run (1);
		Assert.InRange (cam.position.z, 110, 110.6f);
		EngineHost.MousePosition = new Vector3 (960, 0);
		EngineHost.Run (4);
		Assert.InRange (cam.position.z, -2.6f, -2);
		// Right edge for 2 s gives x 28 for the camera and about 0 for RTSCamera1, from -10; left
		// edge for 6 s then takes them to -101 and -60.
		EngineHost.MousePosition = new Vector3 (1920, 540);
		EngineHost.Run (2);
		Assert.InRange (cam.position.x, 28, 28.6f);
		Assert.InRange (one.position.x, 0, 0.3f);
		EngineHost.MousePosition = new Vector3 (0, 540);
		EngineHost.Run (6);
		Assert.InRange (one.position.x, -60.3f, -60);
		Assert.InRange (cam.position.x, -101.6f, -101);

		EngineHost.MousePosition = new Vector3 (960, 540);
		// Scrolling in at the centre lowers the camera to about y 8 and moves RTSCamera1 to z 20;
		// with the pointer at (100, 100) scrolling out leaves the camera where it was and
		// RTSCamera1 at z 20.
		EngineHost.Axis ("Mouse ScrollWheel", 1);
		EngineHost.Run (3);
		Assert.InRange (cam.position.y, 7.7f, 8);
		Assert.InRange (one.position.z, 20, 20.3f);
		EngineHost.MousePosition = new Vector3 (100, 100);
		EngineHost.Axis ("Mouse ScrollWheel", -1);
		Vector3 was = cam.position;
		EngineHost.Run (1);
		Assert.Equal ((was, 20), (cam.position, (int)one.position.z));
		EngineHost.MousePosition = new Vector3 (960, 540);
		// Back at the centre, six seconds of scrolling out raise the camera to about y 31 and
		// bring RTSCamera1 to z -1.
		EngineHost.Run (6);
		Assert.InRange (cam.position.y, 31, 31.7f);
		Assert.InRange (one.position.z, -1.3f, -1);
		NoErrors ();
	}

	[Fact]
	public void MouseLookTurnsAndRisesUnlessTheUpgradePanelIsOpen ()
	{
		playerControllerRotate look = Ui<playerControllerRotate> ("Player");
		look.mainCam = Obj ("Cam", "Untagged", look.transform, typeof (Camera)).GetComponent<Camera> ();
		look.upgradePanel = Obj ("UpgradePanel");
		look.upgradePanel.SetActive (false);
		EngineHost.Axis ("Mouse X", 10);
		EngineHost.Axis ("Mouse Y", 40);
		EngineHost.Step ();
		Assert.Equal (30, look.transform.eulerAngles.y, 2);
		// Mouse Y 40 overshoots: myszGoraDol stops at -90, which the camera shows as 270°, the
		// 0–360 form of -90°.
		Assert.Equal (-90, look.myszGoraDol);
		Assert.Equal (270, look.mainCam.transform.localEulerAngles.x, 0);
		EngineHost.Axis ("Mouse X", 0);
		EngineHost.Axis ("Mouse Y", 0);
		EngineHost.Axis ("Mouse ScrollWheel", 1);
		// Scrolling up lifts the player about 0.5 in half a second and to 10–10.5 a second later;
		// scrolling down takes it back to just under 0.
		EngineHost.Run (0.5f);
		Assert.InRange (look.transform.position.y, 0.45f, 0.55f);
		EngineHost.Run (1);
		Assert.InRange (look.transform.position.y, 10, 10.5f);
		EngineHost.Axis ("Mouse ScrollWheel", -1);
		EngineHost.Run (2);
		Assert.InRange (look.transform.position.y, -0.02f, 0);

		look.upgradePanel.SetActive (true);
		EngineHost.Axis ("Mouse X", 10);
		EngineHost.Run (1);
		Assert.Equal (30, look.transform.eulerAngles.y, 2);
		Assert.InRange (look.transform.position.y, -0.02f, 0);
		NoErrors ();
	}

	[Fact]
	public void CameraSwitchLabelFacingAndCancelPanel ()
	{
		changeCamera change = Ui<changeCamera> ("CameraSwitch");
		(change.cam1, change.cam3, change.canvas) = (Obj ("Cam1"), Obj ("Cam3"), Obj ("Canvas"));
		lookatscript label = Obj ("Label", "Untagged", null, typeof (RectTransform)).AddComponent<lookatscript> ();
		label.mainCamera = Obj ("Camera", "Untagged", null, typeof (Camera)).GetComponent<Camera> ();
		label.mainCamera.transform.position = new Vector3 (10, 0, 0);
		enabelcanvs cancel = Ui<enabelcanvs> ("EscMenu");
		cancel.go = Obj ("Panel");
		// At start cam1 is on and cam3 off, and the label faces along +x, toward the camera at x
		// 10.
		EngineHost.Step ();
		Assert.Equal ((true, false), (change.cam1.activeSelf, change.cam3.activeSelf));
		Assert.Equal (1, label.transform.forward.x, 3);

		// Alpha3 selects cam3 and hides the cursor; Alpha2 or Alpha1 return to cam1 with the
		// cursor shown; Alpha4 and Alpha5 hide and show the canvas.
		EngineHost.Tap (KeyCode.Alpha3);
		Assert.Equal ((false, true, false), (change.cam1.activeSelf, change.cam3.activeSelf, Cursor.visible));
		EngineHost.Tap (KeyCode.Alpha2);
		Assert.Equal ((true, false, true), (change.cam1.activeSelf, change.cam3.activeSelf, change.kursorOn));
		EngineHost.Tap (KeyCode.Alpha3);
		EngineHost.Tap (KeyCode.Alpha1);
		Assert.Equal ((true, false, true), (change.cam1.activeSelf, change.cam3.activeSelf, Cursor.visible));
		EngineHost.Tap (KeyCode.Alpha4);
		Assert.False (change.canvas.activeSelf);
		EngineHost.Tap (KeyCode.Alpha5);
		Assert.True (change.canvas.activeSelf);

		EngineHost.Tap ("Cancel");
		Assert.False (cancel.go.activeSelf);
		EngineHost.Tap ("Cancel");
		Assert.True (cancel.go.activeSelf);
		NoErrors ();
	}
}
