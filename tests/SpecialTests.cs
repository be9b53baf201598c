/*
 * Exercises the specialattack component end to end. Build wires a level scene with a terrain, a
 * gold purse, a camera, labels and images found by reflection, and prefab assets. Each fact then
 * buys levels and drives the four special attacks through simulated mouse input and time. Steps,
 * Secs, Aim and Click advance EngineHost in 0.1 s frames and move or press the mouse, so every
 * assertion rests on how many frames have passed. Results are read from object counts, gold, label
 * text, button fill amounts, button colors and one-shot clips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class TowerSpecialTests : TowerSceneTest
{
	specialattack sa;
	gold money;
	/// <summary>
	/// The camera's AudioSource, handed to specialattack as source2; the buy clips are counted on
	/// it.
	/// </summary>
	AudioSource camSound;
	/// <summary>
	/// The two colors a Colors entry shows: white while an attack is ready, black while it
	/// recharges, as asserted through Colors[4] to Colors[7].
	/// </summary>
	readonly Color basic = Color.white, dark = Color.black;

	// One physics step a frame, and a coarse one to keep the long waits short.
	static void Steps (int n = 1) => EngineHost.Step (n, 0.1f);
	/// <summary>
	/// Runs t seconds of 0.1 s frames; at the fixedDeltaTime Build sets, each frame also takes one
	/// physics step, so Secs (3) is 30 frames.
	/// </summary>
	static void Secs (float t) => EngineHost.Run (t, 0.1f);
	/// <summary>
	/// Moves the mouse to screen x at height 540 and lets two frames pass so scripts read it; with
	/// Build's camera, x 960 lands on the world origin and 1300 lands right of x 5.
	/// </summary>
	static void Aim (float x) { EngineHost.MousePosition = new Vector3 (x, 540, 0); Steps (2); }
	/// <summary>
	/// A left press held for one frame, then released for one, driving both the mouse button and
	/// Fire1.
	/// </summary>
	static void Click () { Fire (0, true); Steps (); Fire (0, false); Steps (); }

	/// <summary>
	/// Must run first in every fact: all fields are set here, and the final Steps lets start-up
	/// code run before a test acts.
	/// </summary>
	void Build ()
	{
		Time.fixedDeltaTime = 0.1f;
		GameObject terrain = Terrain ();
		// The 1-unit box is lowered by half its height, so its top face is at y 0 across 400 by
		// 400; markers and ghosts land on that surface.
		terrain.AddComponent<BoxCollider> ().size = new Vector3 (400, 1, 400);
		terrain.layer = 19;
		terrain.transform.position = new Vector3 (0, -0.5f, 0);
		// Enough gold that no purchase here is refused unless a test lowers it.
		money = Gold (100000);
		// Looking down from (0, 30, -30) at the origin, so the centre of the screen maps to the
		// origin.
		Camera cam = MainCamera (new Vector3 (0, 30, -30), Vector3.zero);
		camSound = cam.GetComponent<AudioSource> ();
		EngineHost.MousePosition = new Vector3 (960, 540, 0);
		sa = Obj ("Specials", "Untagged", null, typeof (AudioSource)).AddComponent<specialattack> ();
		// Reflection fills every public Text and Image field with a fresh object named after the
		// field, so label and button assertions read real components.
		foreach (var f in typeof (specialattack).GetFields ()) {
			if (f.FieldType == typeof (Text)) f.SetValue (sa, Label (f.Name).GetComponent<Text> ());
			if (f.FieldType == typeof (Image)) f.SetValue (sa, Obj (f.Name, "Untagged", null, typeof (Image)).GetComponent<Image> ());
			// Only six-letter fields starting with fire get a muzzle; each sits at (10, 20, 0)
			// aimed upward, and fire34's position is the base of the fireball start point.
			if (f.FieldType == typeof (GameObject) && f.Name.Length == 6 && f.Name.StartsWith ("fire")) {
				GameObject muzzle = Obj (f.Name);
				muzzle.transform.position = new Vector3 (10, 20, 0);
				muzzle.transform.LookAt (new Vector3 (10, 30, 1));
				f.SetValue (sa, muzzle);
			}
		}
		(sa.cameraMain, sa.source1, sa.source2) = (cam, sa.GetComponent<AudioSource> (), camSound);
		(sa.buyClip, sa.fakeCanonShootClip) = (new AudioClip { name = "buy" }, new AudioClip { name = "bang" });
		Image Tint (Color c) { Image i = Obj ("tint", "Untagged", null, typeof (Image)).GetComponent<Image> (); i.color = c; return i; }
		// Indices 4 to 7 are the fireball, rocket, cannon and bomber buttons, whose colors the
		// tests compare with basic and dark; the four tints fill the slots before them.
		sa.Colors = new List<Image> { Tint (basic), Tint (dark), Tint (basic), Tint (basic), sa.buttonFireball, sa.buttonRockets, sa.buttonCanon, sa.buttonBomber };
		// Nine tower models, three per upgrade line: radar 0 to 2, rockets 3 to 5, cannon 6 to 8,
		// with one tier active at a time.
		sa.towers = Enumerable.Range (0, 9).Select (i => Obj ("tower" + i)).ToList ();
		// Sixteen cannon muzzles with sixteen zeroed targets; the cannon test expects one bang and
		// one shot per muzzle.
		sa.fireCanonBall = Enumerable.Range (0, 16).Select (i => Obj ("muzzle" + i)).ToList ();
		sa.targets = new List<Vector3> (new Vector3[16]);
		sa.enemies = new GameObject[0];
		sa.bomberGeneratorPartivcle = Obj ("BomberGenerator");
		sa.bomberGeneratorPartivcle.transform.position = new Vector3 (40, 0, 0);

		GameObject boom = Asset ("boom");
		sa.specialAttackPrefab1 = Asset ("marker");
		foreach (string n in new[] { "1.1", "1.2", "1.3", "1.4", "2.1", "2.2", "2.3", "2.4", "3.1.1", "3.1.2", "3.2.1", "3.2.2", "3.3.1", "3.3.2", "3.4.1", "3.4.2" })
			Obj ("level " + n, "Untagged", sa.specialAttackPrefab1.transform);
		sa.specialAttack3Ghost = Asset ("ghost");
		sa.specialAttackPrefab3 = Asset ("strike");
		for (int i = 0; i < 2; i++) {
			GameObject shell = Part (sa.specialAttackPrefab3.transform, typeof (SphereCollider), typeof (Rigidbody), typeof (selfDestroy));
			shell.GetComponent<SphereCollider> ().isTrigger = true;
			shell.GetComponent<selfDestroy> ().parti = boom;
		}
		// Rocket prefab with a trigger box and a rocketDrive that detonates within 5 units into
		// boom; the rocket test counts one boom per rocket.
		sa.rocketPrefab = Asset ("rocket", typeof (AudioSource), typeof (BoxCollider), typeof (rocketDrive));
		sa.rocketPrefab.tag = "rocket";
		sa.rocketPrefab.GetComponent<BoxCollider> ().isTrigger = true;
		rocketDrive rd = sa.rocketPrefab.GetComponent<rocketDrive> ();
		(rd.source, rd.clip, rd.explosion, rd.detonationRange) = (sa.rocketPrefab.GetComponent<AudioSource> (), new AudioClip (), boom, 5);
		sa.fireballPrefab = Asset ("fireball", typeof (fireballDrive));
		sa.bomber = Asset ("bomber", typeof (NavMeshAgent), typeof (bomberAgent));
		sa.bomber.GetComponent<NavMeshAgent> ().speed = 20;
		sa.FakeCanonBall = Asset ("shot");
		Steps ();
	}

	[Fact]
	public void BuyingPaysRaisesLevelsAndShowsTiers ()
	{
		Build ();
		// With no radar level yet, the rocket buy leaves its level label empty although gold is
		// plentiful, as the assertion below shows.
		sa.BuyRockets (); sa.BuyCanon ();
		money.g = 499;
		// 499 is one below the 500 radar price, so the buy is refused and gold, level and price
		// text stay put.
		sa.BuyRadar ();
		Assert.Equal ((499, "", "", "-500", "-400"), (money.g, sa.lvl1.text, sa.lvl2.text, sa.price1.text, sa.price2.text));
		money.g = 100000;
		// Each line with its level and price labels and the first of its three towers; -1 marks
		// the bomber, which has no tower models.
		var buys = new (Action buy, Text lvl, Text price, int tower)[] {
			(sa.BuyRadar, sa.lvl1, sa.price1, 0), (sa.BuyRockets, sa.lvl2, sa.price2, 3), (sa.BuyCanon, sa.lvl3, sa.price3, 6), (sa.BuyBomber, sa.lvl4, sa.price4, -1) };
		foreach (var (buy, lvl, price, tower) in buys)
			for (int level = 1; level <= 10; level++) {
				// The price is read before buying, dropping the leading minus: "-500" gives 500.
				// The tenth buy costs 0 because the level is already 9.
				int before = money.g, cost = level <= 9 ? int.Parse (price.text.Substring (1)) : 0;
				buy ();
				Assert.Equal (before - cost, money.g);
				// One slash per level, capped at nine.
				Assert.Equal (new string ('/', Math.Min (level, 9)), lvl.text);
				// Tiers switch at 4 and 7: levels 1–3 show the first tower, 4–6 the second, and
				// 7–9 plus the refused tenth buy the third.
				int tier = level >= 7 ? 2 : level >= 4 ? 1 : 0;
				for (int k = 0; k < 3 && tower >= 0; k++) Assert.Equal (k == tier, sa.towers[tower + k].activeSelf);
			}
		Assert.Equal (new[] { "Max", "Max", "Max", "Max" }, new[] { sa.price1.text, sa.price2.text, sa.price3.text, sa.price4.text });
		Assert.True (sa.bomberGeneratorPartivcle.activeSelf);
		// 36 buy clips are 4 lines times 9 paid levels; refused buys play none.
		Assert.Equal (36, EngineHost.OneShots (camSound).Count (c => c.name == "buy"));

		var hover = new (Action on, Action off, Text t)[] {
			(sa.enablePrice1, sa.disablePrice1, sa.price1), (sa.enablePrice2, sa.disablePrice2, sa.price2),
			(sa.enablePrice3, sa.disablePrice3, sa.price3), (sa.enablePrice4, sa.disablePrice4, sa.price4) };
		// Each price label starts hidden and shows only between its enable and disable calls.
		foreach (var (on, off, t) in hover) {
			Assert.False (t.enabled);
			on ();
			Assert.True (t.enabled);
			off ();
			Assert.False (t.enabled);
		}
		NoErrors ();
	}

	[Fact]
	public void RocketSalvoFollowsTheMarkerAndFiresByTier ()
	{
		Build ();
		// A huge life, so the enemy survives all nine salvos.
		health enemy = Enemy (new Vector3 (0, 0.5f, 0), 1e6f);
		sa.BuyRadar (); sa.BuyRockets ();
		// Placing a marker, then right-clicking, cancels it: the marker is removed and the rocket
		// button keeps its full fill and ready color.
		sa.specialAttack1 ();
		Aim (1300);
		Assert.True (GameObject.Find ("marker(Clone)").transform.position.x > 5);
		Fire (1, true); Steps (); Fire (1, false); Steps ();
		Assert.Null (GameObject.Find ("marker(Clone)"));
		Assert.Equal ((1f, basic), (sa.buttonRockets.fillAmount, sa.Colors[5].color));

		for (int level = 1; level <= 9; level++) {
			// Rockets per salvo by tier: 4 at levels 1–3, 8 at 4–6, 16 at 7–9.
			int rockets = level >= 7 ? 16 : level >= 4 ? 8 : 4;
			sa.specialAttack1 ();
			Aim (960);
			GameObject marker = GameObject.Find ("marker(Clone)");
			Fire (0, true); Steps ();
			// The marker stops following once the left button is down: moving to 1300 while held
			// leaves it at the origin.
			Aim (1300);
			Assert.True (marker.transform.position.magnitude < 0.01f);
			Fire (0, false); Steps ();
			Assert.True (marker == null && sa.buttonRockets.fillAmount < 0.01f);
			Assert.Equal (dark, sa.Colors[5].color);
			// Three seconds after release the salvo is out; each rocket's damage is 75 + 25 ×
			// level, so 100 at level 1 and 300 at level 9.
			Secs (3);
			rocketDrive[] salvo = Object.FindObjectsOfType<rocketDrive> ();
			Assert.Equal (rockets, salvo.Length);
			Assert.All (salvo, r => Assert.Equal (75 + 25 * level, r.damage));
			// At 40.5 s every rocket is gone, and the button has recharged for the next loop's
			// call.
			Secs (37.5f);
			Assert.Empty (Object.FindObjectsOfType<rocketDrive> ());
			sa.BuyRockets ();
		}
		// 84 rockets is 3 × 4 + 3 × 8 + 3 × 16; each explodes once, and the life bounds allow
		// between 50 and 300 damage per rocket.
		Assert.InRange (enemy.life, 1e6f - 84 * 300, 1e6f - 84 * 50);
		Assert.Equal (84, Count ("boom(Clone)"));
		NoErrors ();
	}

	[Fact]
	public void RocketClickCountsInFramesWithoutAPhysicsStep ()
	{
		Build ();
		sa.BuyRadar (); sa.BuyRockets ();
		// 0.1 s frames under a 0.25 s physics step: of the press frame and the release frame, at least one has no step.
		Time.fixedDeltaTime = 0.25f;
		// The press and the release each fall in a single 0.1 s frame, yet the salvo still
		// launches its four level-1 rockets.
		sa.specialAttack1 ();
		Aim (960);
		GameObject marker = GameObject.Find ("marker(Clone)");
		Click ();
		Assert.True (marker == null && sa.buttonRockets.fillAmount < 0.01f);
		Assert.Equal (dark, sa.Colors[5].color);
		Secs (3);
		Assert.Equal (4, Object.FindObjectsOfType<rocketDrive> ().Length);
		NoErrors ();
	}

	[Fact]
	public void FireballsGoToEveryLiveEnemyAndSpendOnlyWhenSent ()
	{
		Build ();
		// With only a dead enemy present, the fireball attack sends nothing and is not spent; its
		// button stays full.
		Enemy (new Vector3 (5, 0.5f, 0), 0);
		sa.BuyRadar ();
		sa.specialAttack2 ();
		Assert.Equal ((0, 1f), (Count ("fireball(Clone)"), sa.buttonFireball.fillAmount));
		health a = Enemy (new Vector3 (0, 0.5f, 0), 1000), b = Enemy (new Vector3 (-5, 0.5f, 0), 1000);
		// One fireball per live enemy, two here; the dead one is skipped.
		sa.specialAttack2 ();
		Assert.Equal ((2, 0f, dark), (Count ("fireball(Clone)"), sa.buttonFireball.fillAmount, sa.Colors[4].color));
		// fire34 sits at (10, 20, 0), so start is (40, 70, 40); after 1 s each fireball is 25 to
		// 34 units from it and has not hit yet.
		Vector3 start = sa.fire34.transform.position + new Vector3 (30, 50, 40);
		Secs (1);
		Assert.All (Object.FindObjectsOfType<fireballDrive> (), f => Assert.InRange (Vector3.Distance (start, f.transform.position), 24.9f, 34.1f));
		Assert.Equal (1000f, a.life);
		Secs (4);
		// Each hit takes 150, and by 5 s both fireballs are gone.
		Assert.Equal ((850f, 850f, 0), (a.life, b.life, Count ("fireball(Clone)")));
		NoErrors ();
	}

	[Fact]
	public void CannonGhostFollowsAndReleaseDropsTheBlastAndShots ()
	{
		Build ();
		health enemy = Enemy (new Vector3 (0, 0.5f, 0), 1000);
		sa.BuyRadar (); sa.BuyCanon ();
		sa.specialAttack3 ();
		Aim (1300);
		GameObject ghost = GameObject.Find ("ghost(Clone)");
		// Before the click the ghost follows the mouse, sitting right of x 5 at screen x 1300.
		Assert.True (ghost.transform.position.x > 5);
		Aim (960);
		// Clicking at 960 drops the strike at the origin; a frame later the enemy there has lost
		// 100 and the cannon button is spent.
		Click ();
		Steps ();
		Assert.True (ghost == null && sa.buttonCanon.fillAmount < 0.01f);
		Assert.Equal ((900f, dark), (enemy.life, sa.Colors[6].color));
		Secs (4);
		// One bang and one shot object per fireCanonBall muzzle, sixteen in all.
		Assert.Equal (16, EngineHost.OneShots (sa.source1).Count (c => c.name == "bang"));
		Assert.Equal (16, Count ("shot(Clone)"));
		NoErrors ();
	}

	[Fact]
	public void BombersComeOneASecondHitEnemiesAndCapTheRecharge ()
	{
		Build ();
		// Nine bomber levels; each specialAttack4 call then sends 18 bombers one a second: 5 after
		// 5.5 s, 18 after 40.5 s.
		for (int i = 0; i < 9; i++) sa.BuyBomber ();
		sa.specialAttack4 ();
		Secs (5.5f);
		Assert.Equal (5, Count ("bomber(Clone)"));
		Secs (35);
		Assert.Equal ((18, basic), (Count ("bomber(Clone)"), sa.Colors[7].color));
		sa.specialAttack4 ();
		Secs (45);
		// A second call adds 18 more, and 45 s later its button is still dark.
		Assert.Equal ((36, dark), (Count ("bomber(Clone)"), sa.Colors[7].color));
		// A dead enemy does not draw the bombers: all 36 remain and its life stays 0.
		health dead = Enemy (new Vector3 (30, 0.5f, 0), 0);
		Secs (2);
		Assert.Equal ((36, 0f), (Count ("bomber(Clone)"), dead.life));
		health enemy = Enemy (new Vector3 (0, 0.5f, 0), 1e5f);
		Secs (1);
		Assert.Equal ((36, 1e5f), (Count ("bomber(Clone)"), enemy.life));
		Secs (4);
		// Five seconds after a live enemy appears all 36 bombers are gone, each having taken 500:
		// 1e5 − 18000 = 82000, and the button is ready again.
		Assert.Equal ((0, 1e5f - 36 * 500, basic, 0f), (Count ("bomber(Clone)"), enemy.life, sa.Colors[7].color, dead.life));
		NoErrors ();
	}

	[Fact]
	public void SpentAttackRechargesOverFortySeconds ()
	{
		Build ();
		Enemy (new Vector3 (0, 0.5f, 0), 1000);
		sa.BuyRadar ();
		sa.specialAttack2 ();
		// The fill rises linearly: 20 s of the 40 gives 0.5.
		Secs (20);
		Assert.Equal (0.5f, sa.buttonFireball.fillAmount, 2);
		// A call while half charged sends nothing and keeps the dark color.
		sa.specialAttack2 ();
		Steps ();
		Assert.Equal ((0, dark), (Count ("fireball(Clone)"), sa.Colors[4].color));
		// 40.1 s after the first use the fill is full and the color basic, so the next call spends
		// it again and sends one fireball to the one enemy.
		Secs (20.1f);
		Assert.Equal ((1f, basic), (sa.buttonFireball.fillAmount, sa.Colors[4].color));
		sa.specialAttack2 ();
		Assert.Equal ((1, 0f), (Count ("fireball(Clone)"), sa.buttonFireball.fillAmount));
		NoErrors ();
	}

	[Fact]
	public void GrenadesOneASecondWhileTheyLastAndRadarSweeps ()
	{
		// A 0.25 s physics step to match the 0.25 s frames run below.
		Time.fixedDeltaTime = 0.25f;
		MainCamera (Vector3.zero, Vector3.forward);
		throwScript thrower = Add<throwScript> ("Thrower");
		thrower.ammoGranade = Label ().GetComponent<Text> ();
		thrower.granadePrefab = Asset ("grenade", typeof (Rigidbody));
		radarRotate radar = Add<radarRotate> ("Radar");
		radar.rotationSpeed = 18;
		EngineHost.Run (5, 0.25f);
		// At 18 degrees a second, 5 s turns the radar 90° to face +x; 5 s more brings it back to
		// +z, so it sweeps back rather than going on to 180°.
		Assert.True (Vector3.Distance (radar.transform.forward, Vector3.right) < 1e-3f);
		EngineHost.Run (5, 0.25f);
		Assert.True (Vector3.Distance (radar.transform.forward, Vector3.forward) < 1e-3f);

		for (int i = 0; i < 101; i++) {
			thrower.shoot ();
			if (i == 0) {
				Rigidbody g = GameObject.Find ("grenade(Clone)").GetComponent<Rigidbody> ();
				// The first grenade starts one unit in front of the camera and moves forward at
				// 40.
				Assert.Equal ((Vector3.forward, Vector3.forward * 40), (g.transform.position, g.velocity));
			}
			// A second shot in the same frame adds nothing: the count grows by one per second, up
			// to 100.
			thrower.shoot ();
			Assert.Equal (Math.Min (i + 1, 100), Count ("grenade(Clone)"));
			EngineHost.Run (1, 0.25f);
		}
		// 100 grenades use up the ammo, so the 101st loop adds none and the label reads 0.
		Assert.Equal ("0", thrower.ammoGranade.text);
		NoErrors ();
	}
}
