/*
 * Tests a level's wave systems. WaveLevel builds the shared objects that enemy scripts look up:
 * three cameras, a terrain holding StatesConfigure and mouseclick2, gold, and a hero far from the
 * routes. It also makes enemy prefabs and routes of points spaced ten apart in z. WaveTests drives
 * GeneralGenerateEnemyScript through its countdown, its spawning per entry on four routes, the
 * HUDScript break timer and the win that marks a DodsColorsScript level. WaveSpawnerTests drives
 * the scripted waves of respEnemy and the spawner streams that the shop's start button sets going.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using DigitalRuby.ThunderAndLightning;
using Object = UnityEngine.Object;

/// <summary>The level's shared objects, at rest but for what the enemy scripts read.</summary>
public abstract class WaveLevel : SceneTest
{
	protected GameObject camM, camMT, camA, hero;
	protected StatesConfigure states;
	protected archerVer1 archer;
	protected gold money;

	protected void Level ()
	{
		languageScript.angielski = true;
		// Exactly one language flag ends up true; the others are cleared because static fields
		// keep their values from earlier tests.
		languageScript.polski = languageScript.hiszpanski = languageScript.rosyjski = languageScript.niemiecki = languageScript.chinese = languageScript.turecki = languageScript.portugalski = false;
		Add<languageScript> ("LanguageScript").startBool = true;
		camM = Obj ("CamM", "MainCamera", null, typeof (Camera));
		camMT = Obj ("CamMT", "Untagged", null, typeof (Camera));
		camA = Obj ("CamA", "Untagged", null, typeof (Camera));
		GameObject terrain = Obj ("Terrain", "terrain", null, typeof (colors));
		states = terrain.AddComponent<StatesConfigure> ();
		// StatesConfigure and mouseclick2 are disabled; they are here only to hold camera
		// references for other scripts.
		states.enabled = false;
		(states.camera2, states.camera3) = (camM, camMT);
		mouseclick2 links = terrain.AddComponent<mouseclick2> ();
		links.enabled = false;
		(links.CamM, links.CamMT, links.CamA) = (camM, camMT, camA);
		money = Add<gold> ("Gold", "gold");
		hero = Obj ("Hero", "Player", null, typeof (BoxCollider));
		// z 500 keeps the hero well past every route, which ends by z 60.
		hero.transform.position = new Vector3 (0, 0, 500);
		archer = hero.AddComponent<archerVer1> ();
		archer.enabled = false;
		archer.health = 100;
	}

	/// <summary>An enemy prefab: its scripts, NavMeshAgent, Animator, AudioSource and a child bar.</summary>
	protected static GameObject Body (string name, params Type[] scripts)
	{
		GameObject e = EngineHost.NewAsset (name, new[] { typeof (NavMeshAgent), typeof (Animator), typeof (AudioSource) }.Concat (scripts).ToArray ());
		e.tag = "enemy";
		// maxValue starts at 1000, so the facts can see it rewritten to each enemy's life.
		Obj ("Bar", "Untagged", e.transform, typeof (RectTransform), typeof (Canvas), typeof (Slider)).GetComponent<Slider> ().maxValue = 1000;
		return e;
	}

	protected static GameObject Enemy (string name = "enemy", int points = 3)
	{
		GameObject e = Body (name, typeof (health), typeof (agent));
		// The points array holds nulls; the facts expect the spawners to replace it with their
		// route.
		e.GetComponent<agent> ().points = new Transform[points];
		return e;
	}

	protected static GameObject Point (float x, float z) { var p = new GameObject ("p"); p.transform.position = new Vector3 (x, 0, z); return p; }
	/// <summary>
	/// n points at the given x, with z at 0, 10, 20 and so on.
	/// </summary>
	protected static GameObject[] Route (float x, int n) => Enumerable.Range (0, n).Select (k => Point (x, 10 * k)).ToArray ();

	/// <summary>
	/// Fails after 20000 frames instead of looping forever.
	/// </summary>
	protected static void Until (Func<bool> done) { for (int f = 0; !done (); f++) { Assert.True (f < 20000); EngineHost.Step (); } }

	protected void Linked (health h) => Assert.Equal (new[] { camM, camMT, camA }, new[] { h.CamM, h.CamMT, h.CamA });
}

public class WaveTests : WaveLevel
{
	GeneralGenerateEnemyScript gen;
	HUDScript hud;
	/// <summary>
	/// Expected speed by enemyType, indexed by k % 4.
	/// </summary>
	readonly float[] speeds = { 3, 5, 7, 1 };

	/// <summary>
	/// Entry k uses enemy k, route and type k % 4, gold k, and a spawn every 0.5 seconds.
	/// </summary>
	static ComponentsOnRoute Entry (int k, float life) => new ComponentsOnRoute ("e") {
		whichEnemy = (whichEnemy)k, whichRoute = (whichRoute)(k % 4), enemyType = (enemyType)(k % 4),
		howMuchHelthEnemyShouldHave = life, howMuchGoldEnemyShouldGive = k, howOftenEnemyShouldBeGenerated = 0.5f };

	void Build (int scene, params List<ComponentsOnRoute>[] waves)
	{
		// Winning sets these static levels, so all nine are cleared before each build.
		for (int k = 1; k <= 9; k++) typeof (DodsColorsScript).GetField ("level" + k).SetValue (null, 0);
		var prefabs = Enumerable.Range (0, 20).Select (k => Enemy ("E" + k)).ToList ();
		// The callback fills the scene only when the loaded index matches; the scene number then
		// decides which level a win marks.
		EngineHost.BuildScene = index => {
			if (index != scene) return;
			Level ();
			hud = Add<HUDScript> ("HudMain");
			gen = Add<GeneralGenerateEnemyScript> ("Waves");
			gen.routesAndEnemies = new RoutesAndEnemies { route1 = Route (0, 3), route2 = Route (20, 3), route3 = Route (40, 3), route4 = Route (60, 3), enemies = prefabs };
			gen.howMuchTimeForPlayer = 5;
			gen.howMuchWave = waves.Select (w => new HowMuchEnemy ("w", w)).ToList ();
			(gen.camM, gen.camMT, gen.camA) = (camM, camMT, camA);
			(gen.wave1, gen.wave2, gen.wave3) = (Label ().GetComponent<Text> (), Label ().GetComponent<Text> (), Label ().GetComponent<Text> ());
			(gen.youwin1, gen.youwin2, gen.youwin3) = (Obj ("win1"), Obj ("win2"), Obj ("win3"));
			gen.youwin1.SetActive (false); gen.youwin2.SetActive (false); gen.youwin3.SetActive (false);
		};
		EngineHost.LoadScene (scene);
	}

	string[] Texts () => new[] { gen.wave1.text, gen.wave2.text, gen.wave3.text };
	bool Won () => gen.youwin1.activeSelf && gen.youwin2.activeSelf && gen.youwin3.activeSelf;

	[Fact]
	public void WavesCountDownSpawnEachEntryOnItsRouteSkipEmptyWavesAndAreWonWhenTheLastWaveDies ()
	{
		// Wave 1 has twenty entries with life 10 + k, wave 2 is empty, and wave 3 has two entries.
		Build (11, Enumerable.Range (0, 20).Select (k => Entry (k, 10 + k)).ToList (), new List<ComponentsOnRoute> (), new List<ComponentsOnRoute> { Entry (0, 50), Entry (1, 60) });
		Cursor.visible = false;
		EngineHost.Step ();
		Assert.Equal (new[] { "89", "89", "89" }, Texts ());
		EngineHost.Run (6);
		// The label counts down one per second, so six seconds take it from 89 to 83.
		Assert.Equal ("83", gen.wave1.text);
		Assert.Empty (Object.FindObjectsOfType<health> ());

		// At 90.1 seconds the labels show the wave but nothing has spawned yet; 1.1 more seconds
		// bring two enemies at the 0.5 second interval.
		EngineHost.Run (84.1f);
		Assert.Equal (new[] { "Wave: 1", "Wave: 1", "Wave: 1" }, Texts ());
		Assert.Empty (Object.FindObjectsOfType<health> ());
		EngineHost.Run (1.1f);
		Assert.Equal (2, Object.FindObjectsOfType<health> ().Length);
		// Zeroing the HUD's seconds ends the break early.
		hud.secondsFL = 0;
		Until (() => gen.i == 1);
		EngineHost.Step ();
		// The next frame resets the break to howMuchTimeForPlayer, which is 5. Setting it to 1
		// afterwards keeps 1, so the reset happens once per wave.
		Assert.Equal (5, hud.secondsFL);
		Assert.Equal ("4", gen.wave3.text);
		hud.secondsFL = 1;
		EngineHost.Step ();
		Assert.Equal (1, hud.secondsFL);

		health[] spawned = Object.FindObjectsOfType<health> ();
		Assert.Equal (20, spawned.Length);
		GameObject[][] routes = { gen.routesAndEnemies.route1, gen.routesAndEnemies.route2, gen.routesAndEnemies.route3, gen.routesAndEnemies.route4 };
		for (int k = 0; k < 20; k++) {
			health h = spawned[k];
			GameObject[] route = routes[k % 4];
			Assert.Equal ("E" + k + "(Clone)", h.name);
			Assert.Equal (10 + k, h.life);
			Assert.Equal (10 + k, h.GetComponentInChildren<Slider> ().maxValue);
			Assert.Equal (k, h.howMuchGold);
			Linked (h);
			// The enemy is handed the route without its first point, and its speed on both the
			// agent and NavMeshAgent comes from its type.
			Assert.Equal (route.Skip (1).Select (p => p.transform), h.GetComponent<agent> ().points);
			Assert.Equal (speeds[k % 4], h.GetComponent<NavMeshAgent> ().speed);
			Assert.Equal (speeds[k % 4], h.GetComponent<agent> ().defSpeed);
		}
		hud.secondsFL = 0;
		Until (() => gen.i == 2);
		// The empty wave 2 adds nothing, so the twenty from wave 1 remain.
		Assert.Equal ("Wave: 2", gen.wave1.text);
		Assert.Equal (20, Object.FindObjectsOfType<health> ().Length);
		EngineHost.Step ();
		Assert.Equal (5, hud.secondsFL);
		Until (() => gen.sumHealth.Count == 2);
		Assert.Equal ("Wave: 3", gen.wave2.text);
		// The second entry of wave 3 starts at the first point of route 2.
		Assert.Equal (routes[1][0].transform.position, gen.sumHealth[1].transform.position);
		gen.sumHealth[0].GetComponent<health> ().life = 0;
		EngineHost.Step (3);
		// One death is not a win, and the cursor stays hidden.
		Assert.False (gen.youwin1.activeSelf || gen.youwin2.activeSelf || gen.youwin3.activeSelf);
		Assert.False (Cursor.visible);
		gen.sumHealth[1].GetComponent<health> ().life = 0;
		EngineHost.Step ();
		// The last death shows all three win objects, shows the cursor and marks level 1 for scene
		// 11.
		Assert.True (Won ());
		Assert.True (Cursor.visible);
		Assert.Equal (1, DodsColorsScript.level1);
		Assert.Equal (0, DodsColorsScript.level9);
		NoErrors ();
	}

	[Theory]
	[InlineData (11, 1)] [InlineData (3, 2)] [InlineData (4, 3)] [InlineData (5, 4)] [InlineData (12, 5)]
	[InlineData (6, 6)] [InlineData (7, 7)] [InlineData (8, 8)] [InlineData (9, 9)] [InlineData (10, 0)]
	public void WinningMarksTheLevelOfItsSceneAndTheLastLevelGoesBackToTheMap (int scene, int level)
	{
		Build (scene, new List<ComponentsOnRoute> { Entry (0, 5) });
		gen.i = 0;
		Until (() => gen.sumHealth.Count == 1);
		gen.sumHealth[0].GetComponent<health> ().life = 0;
		EngineHost.Step ();
		int[] levels = { DodsColorsScript.level1, DodsColorsScript.level2, DodsColorsScript.level3, DodsColorsScript.level4, DodsColorsScript.level5,
			DodsColorsScript.level6, DodsColorsScript.level7, DodsColorsScript.level8, DodsColorsScript.level9 };
		// Exactly one level is marked, except in scene 10, which marks none.
		Assert.Equal (Enumerable.Range (1, 9).Select (k => k == level ? 1 : 0), levels);
		// A win in scene 9 loads scene 1; every other scene loads itself again.
		Assert.Equal (scene == 9 ? 1 : scene, Application.loadedLevel);
		NoErrors ();
	}
}

public class WaveSpawnerTests : WaveLevel
{
	respEnemy resp;
	HUDScript hud;

	void Resp (int wave)
	{
		Level ();
		hud = Add<HUDScript> ("HUDCanvas 1");
		resp = Add<respEnemy> ("Waves");
		(resp.i, resp.howMuchTimeForPlayer) = (wave, 1);
		resp.wave = Label ().GetComponent<Text> ();
		// Starts as "x", so the fact can see the first frame clear it.
		resp.wave.text = "x";
		(resp.route1, resp.route2, resp.route3, resp.route4) = (Route (0, 7).ToList (), Route (20, 7).ToList (), Route (40, 7).ToList (), Route (60, 7).ToList ());
		// Three prefabs, each with six route slots, which matches the seven-point routes without
		// their first point.
		resp.enemy = new List<GameObject> { Enemy ("A", 6), Enemy ("B", 6), Enemy ("C", 6) };
	}

	static health[] Enemies () => Object.FindObjectsOfType<health> ();

	[Fact]
	public void ScriptedWavesSendTheirEnemiesAfterEachBreakWithRaisedLifeAndGoldAndTheyDieAndPay ()
	{
		Resp (0);
		EngineHost.Step ();
		Assert.Equal ("", resp.wave.text);
		EngineHost.Run (1.1f);
		Assert.Equal ("Wave: 1", resp.wave.text);
		Assert.Empty (Enemies ());
		EngineHost.Run (2);
		health first = Assert.Single (Enemies ());
		Assert.Equal ("A(Clone)", first.name);
		// Wave 1 sends A(Clone) with life 75, a bar of 75 and 10 gold.
		Assert.Equal (new[] { 75f, 75f, 10f }, new[] { first.life, first.GetComponentInChildren<Slider> ().maxValue, first.howMuchGold });
		Assert.Equal (resp.route1.Skip (1).Select (p => p.transform), first.GetComponent<agent> ().points);
		Linked (first);
		hud.secondsFL = 0;
		Until (() => resp.i == 1);
		Assert.Equal (10, Enemies ().Length);
		EngineHost.Step ();
		// After the wave, the break is reset to howMuchTimeForPlayer, here 1.
		Assert.Equal (1, hud.secondsFL);
		Until (() => Enemies ().Length == 11);
		health next = Enemies ()[10];
		// The wave 2 label puts its space before the colon, unlike the "Wave: 1" text.
		Assert.Equal ("Wave :2", resp.wave.text);
		// Wave 2 raises both by a tenth: 75 × 1.1 = 82.5 life, and 10 × 1.1 = 11 gold. This enemy
		// starts at the first point of route 2.
		Assert.Equal (new[] { 82.5f, 82.5f, 11f }, new[] { next.life, next.GetComponentInChildren<Slider> ().maxValue, next.howMuchGold });
		Assert.Equal (resp.route2[0].transform.position, next.transform.position);
		Linked (next);

		first.life = 0;
		// Five frames after its death, the enemy's 10 gold is in the purse, and the body is gone
		// seven seconds later.
		EngineHost.Step (5);
		Assert.Equal (10, money.g);
		EngineHost.Run (7);
		Assert.True (first == null);
		NoErrors ();
	}

	[Theory]
	[InlineData (-1, 0, "")] [InlineData (12, 2, "Wave :13")] [InlineData (24, 3, "Wave :25")] [InlineData (28, 4, "Wave :29")]
	public void ScriptedWavesSendOneToFourEnemiesPerTick (int wave, int batch, string label)
	{
		Resp (wave);
		EngineHost.Run (3.1f);
		Assert.Equal (batch, Enemies ().Length);
		Assert.Equal (label, resp.wave.text);
		NoErrors ();
	}

	static int Count (string tag) => GameObject.FindGameObjectsWithTag (tag).Length;

	[Fact]
	public void StartButtonSetsEveryStreamGoingAndEachSendsItsEnemies ()
	{
		Level ();
		GameObject.Find ("Terrain").AddComponent<BalanceScript> ();
		canvScript shop = Add<canvScript> ("Canvas", "canvas");
		spawner s = Add<spawner> ("S", "spawner");
		s.transform.position = new Vector3 (5, 0, 5);
		s.lighting = Obj ("Lightning", "Untagged", null, typeof (LightningBoltPrefabScript));
		s.points = Route (0, 3).Select (p => p.transform).ToArray ();
		s.enemies = Enumerable.Range (0, 8).Select (k => Enemy ("E" + k)).ToArray ();
		spawner1 s1 = Add<spawner1> ("S1", "spawner1");
		spawner2 s2 = Add<spawner2> ("S2", "spawner2");
		spawner3 s3 = Add<spawner3> ("S3", "spawner3");
		(s1.enemy, s2.enemy, s3.enemy) = (EngineHost.NewAsset ("one"), EngineHost.NewAsset ("two"), EngineHost.NewAsset ("three"));
		(s1.enemy.tag, s2.enemy.tag, s3.enemy.tag) = ("one", "two", "three");
		EngineHost.Step ();
		EngineHost.Run (22);
		// Before the start button, spawner1 has sent 18 and spawner2 one, while spawner3 and the
		// health-bearing enemies have not started.
		Assert.Equal (new[] { 18, 1, 0, 0 }, new[] { Count ("one"), Count ("two"), Count ("three"), Enemies ().Length });

		shop.StartBtn ();
		Assert.True (s.isSpawning && s1.isSpawning && s2.isSpawning && s3.isSpawning);
		EngineHost.Run (2.05f);
		// 2.05 seconds after the start, the first enemy stands at the spawner's position with the
		// spawner's points, and lightning has fired once.
		health first = Assert.Single (Enemies ());
		Assert.Equal (1, Count ("three"));
		Assert.Equal (1, s.lighting.GetComponent<LightningBoltPrefabScript> ().TriggerCount);
		Assert.Equal (s.transform.position, first.transform.position);
		Assert.Equal (s.points, first.GetComponent<agent> ().points);
		Linked (first);
		EngineHost.Run (42, 0.1f);
		// Twenty enemies cycle through the eight prefabs, each with its own lightning trigger, and
		// then the spawner stops.
		Assert.Equal (Enumerable.Range (0, 20).Select (k => "E" + k % 8 + "(Clone)"), Enemies ().Select (h => h.name));
		Assert.Equal (20, s.lighting.GetComponent<LightningBoltPrefabScript> ().TriggerCount);
		Assert.False (s.isSpawning);
		foreach (health h in Enemies ()) Object.Destroy (h.gameObject);

		EngineHost.Run (100, 0.1f);
		// spawner1 and spawner3 stop at 100 each, while spawner2 goes past 100 and keeps spawning.
		Assert.Equal (new[] { 100, 100 }, new[] { Count ("one"), Count ("three") });
		Assert.False (s1.isSpawning || s3.isSpawning);
		Assert.True (Count ("two") > 100);
		Assert.True (s2.isSpawning);
		NoErrors ();
	}
}
