/*
 * Drives the tutorial level end to end through EngineHost. Build assembles scene 11 by hand:
 * cameras, shop, hero, triggers, spawners and the TutorialScript controller. Fill then plugs every
 * public object slot left null, so the scripts always find something to touch. The main fact walks
 * the nine stages in order, feeding mouse, key and axis input and stepping frames, while Shown
 * checks that exactly one PartN object is active. The smaller facts build only what they need, to
 * check Continue, the tutorial spawner, the warrior death counters, counts that jump past their
 * mark, and the scene check on build flags.
 */
using System;
using System.Linq;
using System.Reflection;
using DigitalRuby.ThunderAndLightning;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class TutorialTests : SceneTest
{
	/// <summary>
	/// Set once by Build and shared by the helpers and the main fact; the smaller facts that skip
	/// Build leave them null.
	/// </summary>
	TutorialScript tut;
	archerVer1 hero;
	StatesConfigure states;
	canvScript shop;
	gold cash;
	mainBase bas;
	spawnerTutorial waveSpawner;
	spawner spawn2;
	GeneralGenerateEnemyScript waves;
	GameObject bolt, buffer, towerTrigger;

	/// <summary>
	/// Every object gets a RectTransform, and its active flag comes from active, which Fill passes
	/// through.
	/// </summary>
	static GameObject Make (string name, bool active = true) { var g = new GameObject (name, typeof (RectTransform)); g.SetActive (active); return g; }

	/// <summary>Fills every empty public object slot with a fresh object, as the scene's inspector does.</summary>
	static void Fill (object mb, bool active = true)
	{
		// Only public instance fields are looked at, and fields already holding a value are
		// skipped. Build therefore assigns its chosen references first and calls Fill afterwards.
		foreach (FieldInfo f in mb.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (mb) != null) continue;
			Type t = f.FieldType;
			// A GameObject field gets a new object named after the field, a Transform field gets
			// that object's transform, and any other Component type is added to a new object.
			// Textures and audio clips are created directly, and every other type, arrays
			// included, stays null.
			object v = t == typeof (GameObject) ? Make (f.Name, active)
				: typeof (Transform).IsAssignableFrom (t) ? Make (f.Name, active).transform
				: typeof (Component).IsAssignableFrom (t) ? Make (f.Name, active).AddComponent (t)
				: t == typeof (Texture2D) ? new Texture2D ()
				: t == typeof (AudioClip) ? new AudioClip { name = f.Name } : null;
			if (v != null) f.SetValue (mb, v);
		}
	}

	/// <summary>
	/// Returns the same object, so it can wrap an Obj call inline.
	/// </summary>
	static GameObject At (GameObject g, float x, float y, float z, int layer = 0) { g.transform.position = new Vector3 (x, y, z); g.layer = layer; return g; }

	/// <summary>
	/// The trigger box sits at z -20 like the hero, so MoveHero can reach the buffer at x -20 and
	/// the tower trigger at x 20 just by copying the position.
	/// </summary>
	static T Trigger<T> (string name, float x) where T : Component
	{
		GameObject g = At (Obj (name, "Untagged", null, typeof (AudioSource), typeof (BoxCollider)), x, 0, -20);
		g.GetComponent<BoxCollider> ().isTrigger = true;
		return g.AddComponent<T> ();
	}

	/// <summary>Scene 11 as the tutorial needs it; the camera looks straight down on the build spot at the origin.</summary>
	void Build ()
	{
		languageScript.angielski = true;
		EngineHost.LoadScene (11);
		// The mouse starts here; stage 1 later moves it out to x 1910 and x 5 and back to this
		// point.
		EngineHost.MousePosition = new Vector3 (960, 540);
		GameObject cam = At (Obj ("Main Camera", "MainCamera", null, typeof (Camera)), 0, 20, 0);
		cam.transform.rotation = Quaternion.Euler (90, 0, 0);

		GameObject ghost = EngineHost.NewAsset ("ghost"), tower = EngineHost.NewAsset ("tower"), mg = EngineHost.NewAsset ("mg", typeof (BoxCollider));
		// The tower prefab carries a buildPlace child two units up, and the machine gun is later
		// placed on it.
		At (Obj ("top", "buildPlace", tower.transform, typeof (BoxCollider), typeof (isBuildedScript)), 0, 2, 0, 9);
		mg.layer = 17;
		// The panel's canvas starts disabled, and its followPlayer targets the machine gun it
		// hangs under.
		GameObject panel = Obj ("panel", "Untagged", mg.transform, typeof (Canvas), typeof (MeshRenderer), typeof (followPlayer));
		panel.GetComponent<Canvas> ().enabled = false;
		panel.GetComponent<followPlayer> ().target = mg;
		// The bolt is a kinematic trigger sphere; KillAll drops copies of it onto enemies, so
		// every kill in these facts goes through this prefab.
		bolt = EngineHost.NewAsset ("bolt", typeof (Rigidbody), typeof (SphereCollider), typeof (boltScript));
		bolt.GetComponent<Rigidbody> ().isKinematic = true;
		bolt.GetComponent<SphereCollider> ().isTrigger = true;
		GameObject enemy = EngineHost.NewAsset ("enemy", typeof (NavMeshAgent), typeof (Animator), typeof (BoxCollider), typeof (health), typeof (agent), typeof (warrTutScript));
		enemy.tag = "enemy";
		enemy.GetComponent<health> ().life = 100;

		Obj ("LanguageScript").AddComponent<languageScript> ().startBool = true;
		GameObject terrain = Obj ("Terrain", "terrain", null, typeof (AudioSource), typeof (BalanceScript), typeof (colors), typeof (mouseclicks), typeof (mouseclick2), typeof (StatesConfigure));
		GameObject canvas = Obj ("Shop", "canvas", null, typeof (AudioSource), typeof (Canvas), typeof (canvScript));
		canvas.GetComponent<Canvas> ().enabled = false;
		shop = canvas.GetComponent<canvScript> ();
		// Index 0 of turrets is the machine gun and index 4 the tower; the other slots and all
		// five ghosts reuse one ghost asset.
		shop.turretsGhosts = Enumerable.Repeat (ghost, 5).ToArray ();
		shop.turrets = new[] { mg, ghost, ghost, ghost, tower };
		cash = Add<gold> ("gold", "gold");
		// 50 pays for both stage 2 purchases exactly: the tower takes it to 20 and the machine gun
		// to 0.
		cash.g = 50;
		bas = Add<mainBase> ("base", "base");
		Add<HUDScript> ("HudMain");
		waves = Obj ("SpecialAttack", "SpecialAttack").AddComponent<GeneralGenerateEnemyScript> ();
		// Disabled here, so the update that TutorialContinueRestartsTheLevel detects can only come
		// from Continue.
		waves.enabled = false;
		Fill (waves);
		// Objects that are looked up by tag, each named after its own tag.
		foreach (string t in "tree lvlUp Campos".Split ()) Obj (t, t);
		foreach (string t in "level ebtext bbtext".Split ()) Obj (t, t, null, typeof (Text));
		Obj ("lvlBar", "lvlBar", null, typeof (Slider));

		GameObject player = At (Obj ("Player", "Player", null, typeof (AudioSource), typeof (Animator), typeof (NavMeshAgent), typeof (SphereCollider)), 0, 0, -20);
		hero = player.AddComponent<archerVer1> ();
		// Set before Fill, so Fill keeps this bolt rather than making a blank object.
		hero.ammo = bolt;
		Fill (hero);
		states = terrain.GetComponent<StatesConfigure> ();
		(states.Player, states.terrain, states.camera2) = (player, terrain, cam);
		Fill (states);
		Fill (terrain.GetComponent<mouseclicks> ());
		Fill (terrain.GetComponent<mouseclick2> ());

		BufferVer1 buff = Trigger<BufferVer1> ("buffer", -20);
		buffer = buff.gameObject;
		buff.camera1 = Obj ("bloom", "Untagged", null, typeof (BloomOptimized));
		GameObject[] panels = Enumerable.Range (0, 3).Select (i => Obj ("buff" + i, "Untagged", null, typeof (Image))).ToArray ();
		foreach (GameObject p in panels) Label ("text", p.transform);
		(buff.buffer1, buff.buffer2, buff.buffer3) = (panels[0], panels[1], panels[2]);
		Fill (buff);
		towerTrigger = Trigger<changer3> ("atTower", 20).gameObject;

		// The build spot and the cannon both sit at the origin, right under the screen-centre
		// mouse. Because of this, the Fire1 taps in stages 2, 3 and 7 land on them.
		At (Obj ("spot", "Untagged", null, typeof (BoxCollider), typeof (isBuildedScript)), 0, 0, 0, 14);
		GameObject cannon = At (Obj ("cannon", "Untagged", null, typeof (BoxCollider), typeof (Animator), typeof (AudioSource)), 0, 0, 0, 15);
		cannonshotScript shot = cannon.AddComponent<cannonshotScript> ();
		// Starts disabled; stage 7 asserts that it is on after key 1.
		shot.enabled = false;
		shot.cannonballPrefab = EngineHost.NewAsset ("ball", typeof (Rigidbody), typeof (selfDestroy));
		Fill (shot);

		// The only route point for both spawners, far past their position at z 100.
		Transform end = At (Make ("end"), 0, 0, 1000).transform;
		GameObject light = Obj ("light", "Untagged", null, typeof (LightningBoltPrefabScript));
		waveSpawner = At (Obj ("spawnT"), 0, 0, 100).AddComponent<spawnerTutorial> ();
		waveSpawner.points = new[] { end };
		// Enemies and spiders share one array of five copies of the same enemy prefab.
		waveSpawner.enemies = waveSpawner.spiders = Enumerable.Repeat (enemy, 5).ToArray ();
		waveSpawner.blyskawica = light;
		spawn2 = At (Obj ("spawn2"), 0, 0, 100).AddComponent<spawner> ();
		spawn2.points = new[] { end };
		spawn2.enemies = Enumerable.Repeat (enemy, 8).ToArray ();
		spawn2.lighting = light;
		GameObject warrior = At (Obj ("warrior", "enemy", null, typeof (NavMeshAgent), typeof (Animator), typeof (BoxCollider), typeof (health), typeof (warrTutScript)), 0, 0, 30);
		warrior.GetComponent<health> ().life = 100;
		// Hidden until stage 2 ends; the main fact asserts that it is active then.
		warrior.SetActive (false);

		tut = Obj ("Tutorial", "tutorial", null, typeof (AudioSource)).AddComponent<TutorialScript> ();
		(tut.warrior, tut.cannon, tut.SpawnObj, tut.spawn2) = (warrior, cannon, waveSpawner.gameObject, spawn2.gameObject);
		tut.blyskawica = Obj ("strike", "Untagged", null, typeof (LightningBoltPrefabScript));
		// Objects made for the tutorial's empty slots start inactive, so Shown sees only the parts
		// the tutorial itself turns on. cannon1 is switched back on because stage 7 expects to see
		// it turned off.
		Fill (tut, false);
		tut.cannon1.SetActive (true);
		// The first frame must hide this object, because the fact checks that FindWithTag returns
		// null. It is found again after stage 2.
		Obj ("parcel", "TutorialTag");
	}

	/// <summary>
	/// Reads the public field PartN by reflection, so stages can be checked by number.
	/// </summary>
	GameObject Part (int n) => (GameObject)typeof (TutorialScript).GetField ("Part" + n).GetValue (tut);

	/// <summary>Stage n's part is shown and the one before it hidden.</summary>
	void Shown (int n)
	{
		// An n outside 1 to 9 would expect every part hidden.
		for (int i = 1; i <= 9; i++) Assert.Equal (i == n, Part (i).activeSelf);
	}

	static GameObject[] Alive () => GameObject.FindGameObjectsWithTag ("enemy").Where (e => e.GetComponent<health> ().life > 0).ToArray ();

	/// <summary>A hero's bolt reaches each living enemy.</summary>
	void KillAll (int count)
	{
		GameObject[] alive = Alive ();
		// The count is checked before any bolt is dropped, so a stage that spawned the wrong
		// number fails here. The four steps then let the hits and deaths play out.
		Assert.Equal (count, alive.Length);
		foreach (GameObject e in alive) Object.Instantiate (bolt, e.transform.position, Quaternion.identity);
		EngineHost.Step (4);
	}

	/// <summary>The hero's weapon, recharged, fires on the key; the animation's event comes back.</summary>
	void Shoot (string flag, Action shotEvent, KeyCode key = KeyCode.None)
	{
		EngineHost.Run (1.1f);
		if (key == KeyCode.None) EngineHost.Button ("Fire1", true); else EngineHost.Key (key, true);
		EngineHost.Step ();
		// One frame after the press, the animator flag must be set; shotEvent is then invoked by
		// the test itself.
		Assert.True (hero.GetComponent<Animator> ().GetBool (flag));
		shotEvent ();
		EngineHost.Button ("Fire1", false);
		EngineHost.Key (key, false);
		EngineHost.Step ();
	}

	/// <summary>
	/// Teleports the hero onto the target and gives the trigger three frames to react.
	/// </summary>
	void MoveHero (GameObject to) { hero.transform.position = to.transform.position; EngineHost.Step (3); }

	[Fact]
	public void TutorialPlaysAllNineStages ()
	{
		Build ();
		EngineHost.Step ();
		Shown (1);
		Assert.Null (GameObject.FindWithTag ("TutorialTag"));

		// 1: the shop opened early does not skip the camera stage.
		shop.GetComponent<Canvas> ().enabled = true;
		EngineHost.Step ();
		Assert.True (tut.step2_1);
		Shown (1);
		// The mouse touches the right and left edges and returns to the centre, then the wheel
		// turns both ways and stops; only after both does stage 2 appear.
		foreach (float x in new[] { 1910f, 5f, 960f }) { EngineHost.MousePosition = new Vector3 (x, 540); EngineHost.Step (); }
		foreach (float wheel in new[] { -1f, 1f, 0f }) { EngineHost.Axis ("Mouse ScrollWheel", wheel); EngineHost.Step (); }
		Shown (2);
		Assert.False (tut.arrowShop.activeSelf);

		// 2: the tower chosen and built on its spot, then the machine gun on the tower.
		shop.buyingTower ();
		// With the tower chosen, a click at the screen centre builds on the spot at the origin,
		// and cash drops from 50 to 20.
		EngineHost.Tap ("Fire1");
		EngineHost.Step ();
		Assert.True (tut.step2_3);
		Assert.Equal (20, cash.g);
		shop.buyingRedMinigun ();
		Assert.True (tut.step2_4);
		EngineHost.Tap ("Fire1");
		EngineHost.Step ();
		Assert.Equal (0, cash.g);
		Shown (3);
		Assert.True (tut.warrior.activeSelf);
		Assert.NotNull (GameObject.FindWithTag ("TutorialTag"));

		// 3: the warrior killed; key 2 before the stage is done does nothing; the tower clicked.
		KillAll (1);
		Assert.True (tut.obj3_1.activeSelf);
		// Key 2 before the tower is clicked leaves the state at 0 and step4_1 false.
		EngineHost.Tap (KeyCode.Alpha2);
		Assert.Equal (0, states.state);
		Assert.False (tut.step4_1);
		EngineHost.Tap ("Fire1");
		EngineHost.Step ();
		Shown (4);

		// 4: the hero taken with key 2, turned both ways with the right button held, walked with W and S.
		EngineHost.Tap (KeyCode.Alpha2);
		Assert.Equal (1, states.state);
		Assert.True (tut.WSAD.activeSelf);
		// Right button held while Mouse X goes 1, then -1, then 0: a turn both ways.
		EngineHost.Mouse (1, true);
		foreach (float dx in new[] { 1f, -1f, 0f }) { EngineHost.Axis ("Mouse X", dx); EngineHost.Step (); }
		EngineHost.Mouse (1, false);
		EngineHost.Tap (KeyCode.W);
		EngineHost.Tap (KeyCode.S);
		EngineHost.Step ();
		Shown (5);

		// 5: a shot, a burst bolt bought and fired, an energy bolt bought and fired; the buff taken early waits.
		Shoot ("isAttacking", hero.AnimationEvent);
		// Cash traces the stage: 70 after the first shot, 40 after Q and the A shot, and 20 after
		// E.
		Assert.Equal (70, cash.g);
		EngineHost.Tap (KeyCode.Q);
		Shoot ("isAttacking3", hero.AnimationEvent3, KeyCode.A);
		Assert.Equal (40, cash.g);
		EngineHost.Tap (KeyCode.E);
		Assert.Equal (20, cash.g);
		// Reaching the buffer early sets step6_1 but keeps stage 5 and holds back the spawner
		// until the D shot.
		MoveHero (buffer);
		Assert.True (tut.step6_1);
		Shown (5);
		Assert.False (waveSpawner.isSpawning);
		Shoot ("isAttacking2", hero.AnimationEvent2, KeyCode.D);
		Assert.Equal (1, bas.health);
		Shown (6);

		// 6: the wave sent and killed, the experience given, the tree and help opened, a skill bought.
		EngineHost.Run (6.5f, 0.1f);
		KillAll (5);
		Assert.Equal (6, tut.step6int);
		Assert.Equal ((2, 100f), (hero.lvl, hero.exp));
		EngineHost.Tap (KeyCode.C);
		EngineHost.Step ();
		Assert.True (hero.tree.activeSelf);
		EngineHost.Tap (KeyCode.H);
		EngineHost.Step ();
		Assert.True (hero.help.activeSelf);
		hero.OneOneBtn ();
		EngineHost.Step ();
		Shown (7);

		// 7: key 1 back to the map, the cannon clicked, the spiders killed, then the lightning.
		EngineHost.Tap (KeyCode.Alpha1);
		Assert.Equal (0, states.state);
		Assert.True (tut.cannon.GetComponent<cannonshotScript> ().enabled);
		EngineHost.Tap ("Fire1");
		Assert.True (tut.step7_2);
		// The spiders are sent and killed, but wybuch stays hidden until 1.1 more seconds, when
		// the lightning fires once and the cannons swap.
		EngineHost.Run (6.5f, 0.1f);
		KillAll (5);
		Assert.False (tut.wybuch.activeSelf);
		EngineHost.Run (1.1f);
		Assert.Equal (1, tut.blyskawica.GetComponent<LightningBoltPrefabScript> ().TriggerCount);
		Assert.Equal ((false, true, true), (tut.cannon1.activeSelf, tut.cannon2.activeSelf, tut.wybuch.activeSelf));
		Shown (8);

		// 8: the hero at the tower starts the attack, then goes in.
		Assert.Equal ((1, false), (bas.health, spawn2.isSpawning));
		// Until the hero reaches the tower trigger, the base stays at 1 and spawn2 is idle; the
		// trigger raises the base to 15 and starts spawning.
		MoveHero (towerTrigger);
		Assert.Equal (15, bas.health);
		Assert.True (spawn2.isSpawning);
		Shown (8);
		EngineHost.Tap (KeyCode.Space);
		Assert.True (hero.InTower);
		Shown (9);

		// 9: fifteen kills, then the congratulations once back on the map, with time stopped.
		for (int i = 0; i < 400 && Alive ().Length < 15; i++) EngineHost.Step (1, 0.1f);
		KillAll (15);
		Assert.Equal ("Enemies killed: 15/15", tut.objective1Tekst.text);
		Assert.True (tut.obj9_1.activeSelf);
		Assert.False (tut.Congratsy.activeSelf);
		// The congratulations wait for key 1 back to the map and stop time.
		EngineHost.Tap (KeyCode.Alpha1);
		Assert.True (tut.Congratsy.activeSelf);
		Assert.Equal (0, Time.timeScale);
		NoErrors ();
	}

	[Fact]
	public void TutorialContinueRestartsTheLevel ()
	{
		Build ();
		EngineHost.Step ();
		Time.timeScale = 0;
		tut.Congratsy.SetActive (true);
		// Continue sets the time scale back to 1, sets cash to 100 and hides Congratsy and Part9;
		// the next frame updates waves, which shows "89".
		tut.Continue ();
		Assert.Equal ((1f, 100, false, false), (Time.timeScale, cash.g, tut.Congratsy.activeSelf, tut.Part9.activeSelf));
		EngineHost.Step ();
		Assert.True (EngineHost.Updated (waves));
		Assert.Equal ("89", waves.wave1.text);
		cash.g = 5;
		// A second Continue leaves cash at 5, so the reset to 100 happens only once.
		tut.Continue ();
		Assert.Equal (5, cash.g);
		NoErrors ();
	}

	[Fact]
	public void TutorialSpawnerSendsFourEnemiesAndFourSpiders ()
	{
		// Only a disabled mouseclick2 on a terrain-tagged object is put in the scene.
		Obj ("Terrain", "terrain", null, typeof (mouseclick2)).GetComponent<mouseclick2> ().enabled = false;
		GameObject Prefab (string name)
		{
			GameObject g = EngineHost.NewAsset (name, typeof (agent), typeof (health));
			// Every behaviour on the prefab is disabled, so the clones neither move nor take
			// damage.
			foreach (Behaviour b in g.GetComponents<Behaviour> ()) b.enabled = false;
			return g;
		}
		GameObject enemy = Prefab ("enemy"), spider = Prefab ("spider");
		var light = Add<LightningBoltPrefabScript> ("light");
		var s = Add<spawnerTutorial> ("spawner");
		(s.enemies, s.spiders, s.points, s.blyskawica) = (Enumerable.Repeat (enemy, 5).ToArray (), Enumerable.Repeat (spider, 5).ToArray (), new Transform[1], light.gameObject);
		EngineHost.Step ();
		s.isSpawning = s.isSpawning2 = true;
		// Within ten seconds both flags send four each, with one lightning trigger per spawn, and
		// both flags end false.
		EngineHost.Run (10);
		GameObject[] all = Object.FindObjectsOfType<GameObject> ();
		Assert.Equal ((4, 4, 8), (all.Count (g => g.name == "enemy(Clone)"), all.Count (g => g.name == "spider(Clone)"), light.TriggerCount));
		Assert.Same (s.points, all.First (g => g.name == "spider(Clone)").GetComponent<agent> ().points);
		Assert.False (s.isSpawning || s.isSpawning2);
		NoErrors ();
	}

	[Fact]
	public void TutorialWarriorCountsEachDeathOnceIntoItsStage ()
	{
		var t = Add<TutorialScript> ("tutorial", "tutorial");
		t.enabled = false;
		health Enemy ()
		{
			GameObject g = Obj ("enemy", "Untagged", null, typeof (warrTutScript));
			g.AddComponent<health> ().enabled = false;
			// A frame after each enemy appears lets it start while only the flags set so far are
			// on.
			EngineHost.Step ();
			return g.GetComponent<health> ();
		}
		health six = Enemy ();
		t.step6 = true;
		health seven = Enemy ();
		t.step7 = true;
		health nine = Enemy ();
		// All three die together; after three frames each of step6int, step7int and step9int must
		// read 1, and step3_1 must be true.
		six.life = seven.life = nine.life = 0;
		EngineHost.Step (3);
		Assert.Equal ((1, 1, 1, true), (t.step6int, t.step7int, t.step9int, t.step3_1));
		NoErrors ();
	}

	[Fact]
	public void TutorialCountsThatJumpPastTheMarkStillCompleteTheStage ()
	{
		Build ();
		EngineHost.Step ();
		// Marks every earlier step done, so only the three counters decide step6_2, step7_3 and
		// step9_1.
		tut.step1 = tut.step2 = tut.step3 = tut.step4 = tut.step5 = tut.step6_1 = tut.step6 = tut.step7_2 = true;
		(tut.step6int, tut.step7int, tut.step9int) = (5, 4, 14);
		EngineHost.Step ();
		// 5, 4 and 14 are each still below the mark their step needs.
		Assert.Equal ((false, false, false), (tut.step6_2, tut.step7_3, tut.step9_1));
		// Two enemies dying in one frame: 5 -> 7, 4 -> 6, 14 -> 16.
		(tut.step6int, tut.step7int, tut.step9int) = (7, 6, 16);
		EngineHost.Step ();
		Assert.Equal ((true, true, true), (tut.step6_2, tut.step7_3, tut.step9_1));
		NoErrors ();
	}

	[Fact]
	public void TutorialBuildStepsAreMarkedInScene11Only ()
	{
		// The same setup runs in scene 3 and in scene 11, and only scene 11 may react.
		foreach (int scene in new[] { 3, 11 }) {
			EngineHost.LoadScene (scene);
			var t = Add<TutorialScript> ("tutorial", "tutorial");
			t.enabled = false;
			(t.source, t.done) = (t.gameObject.AddComponent<AudioSource> (), new AudioClip ());
			var spot = Add<isBuildedScript> ("spot");
			var top = Add<isBuildedScript> ("top", "buildPlace");
			EngineHost.Step ();
			// Both build flags turn on together; in scene 11 this sets step2_3 and step2_5 and
			// plays two one-shots on the tutorial's source, and in scene 3 it does none of these.
			spot.isBuilded = top.isBuilded = true;
			EngineHost.Step (3);
			bool tutorial = scene == 11;
			Assert.Equal ((tutorial, tutorial, tutorial ? 2 : 0), (t.step2_3, t.step2_5, EngineHost.OneShots (t.source).Count));
		}
		NoErrors ();
	}
}
