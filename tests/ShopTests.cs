/*
 * Tests the turret shop, the two placement scripts and the upgrade panels in the scene set up by
 * TurretScene. Choosing an item in the shop only checks the gold, plays a clip and hands the
 * prefab, the ghost and the price to ms1 or ms2. Gold is taken only when the player fires on a
 * free spot. The camera is pointed straight down at an x position, so the ray from the screen
 * centre picks the spot or tower there. The upgrade tests fill each panel's fields through
 * reflection and buy levels 2 to 9 with exactly enough gold.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class TurretShopTests : TurretScene
{
	/// <summary>
	/// Indexed by shop slot, so each buying method is tied to its prefab and ghost by position.
	/// </summary>
	readonly GameObject[] turrets = new GameObject[12], ghosts = new GameObject[12];
	readonly AudioSource terrainSound;

	public TurretShopTests ()
	{
		for (int i = 0; i < 12; i++) {
			turrets[i] = EngineHost.NewAsset ("turret" + i);
			ghosts[i] = EngineHost.NewAsset ("ghost" + i);
		}
		(shop.turrets, shop.turretsGhosts) = (turrets, ghosts);
		(shop.click, shop.error) = (new AudioClip { name = "click" }, new AudioClip { name = "error" });
		(ms1.build, ms1.error, ms1.UpgradeCanv) = (new AudioClip { name = "build" }, shop.error, new AudioClip { name = "panel" });
		(ms2.build, ms2.error, ms2.click) = (ms1.build, shop.error, shop.click);
		(ms1.CamM, ms1.CamMT, ms1.CamA) = (ms2.CamM, ms2.CamMT, ms2.CamA) = (cam, states.camera3, states.cameraArcher);
		// The build, error and panel clips of placing and clicking are played on the terrain's
		// source, and the tests read them there.
		terrainSound = terrain.GetComponent<AudioSource> ();
	}

	/// <summary>
	/// Name of the last clip played as a one-shot on that source; it fails if nothing has been
	/// played.
	/// </summary>
	string Last (AudioSource s) => EngineHost.OneShots (s).Last ().name;

	static GameObject Tagged (string name, string tag) { GameObject go = EngineHost.NewAsset (name); go.tag = tag; return go; }

	static GameObject Spot (float x, int layer, params Type[] types)
	{
		// A BoxCollider is always added so the ray can hit the spot. The tests below use layer 9
		// for turret spots, 14 for towers, 16 for cannons and 17 for clickable towers.
		GameObject s = Obj ("spot", "Untagged", null, types.Append (typeof (BoxCollider)).ToArray ());
		s.layer = layer;
		s.transform.position = new Vector3 (x, 0, 0);
		return s;
	}

	/// <summary>Points the camera down at x, so the ray from the screen's centre meets what lies there.</summary>
	void Look (float x)
	{
		cam.transform.position = new Vector3 (x, 20, 0);
		// From height 20, a 90-degree pitch makes the camera look straight down at x.
		cam.transform.rotation = Quaternion.Euler (90, 0, 0);
		EngineHost.Step ();
	}

	/// <summary>A turret prefab whose range marker takes the cameras when it is built.</summary>
	static followPlayer WithMarker (GameObject turret)
	{
		// The marker is a child of the prefab, so every built copy carries one; HasCameras checks
		// the cameras on the copy.
		followPlayer f = Obj ("marker", "Untagged", turret.transform, typeof (followPlayer)).GetComponent<followPlayer> ();
		f.target = turret;
		return f;
	}

	/// <summary>A clickable tower's upgrade panel and range sphere, both hidden.</summary>
	static (Canvas, MeshRenderer) Panel (GameObject tower)
	{
		// Layer 17 is the layer the tower-click tests aim at.
		tower.layer = 17;
		Canvas panel = Obj ("panel", "Untagged", tower.transform, typeof (Canvas)).GetComponent<Canvas> ();
		MeshRenderer range = Obj ("range", "Untagged", tower.transform, typeof (MeshRenderer)).GetComponent<MeshRenderer> ();
		// Both start hidden, so a click that shows them can be told apart.
		panel.enabled = range.enabled = false;
		return (panel, range);
	}

	static void HasCameras (followPlayer f, GameObject m, GameObject mt, GameObject a) => Assert.Equal ((m, mt, a), (f.CamM, f.CamMT, f.CamA));

	[Fact]
	public void ChoosingATurretNeedsItsFirstPriceAndHandsItToItsPlacementScript ()
	{
		EngineHost.Step ();
		AudioSource sound = shop.GetComponent<AudioSource> ();
		// placer 1 means ms1 with isBuying, 2 means ms2 with isBuying2, and 3 means ms2 with
		// isBuyingCannon.
		var items = new (Action buy, int slot, int placer, int price)[] {
			(shop.buyingRedMinigun, 0, 1, 20), (shop.buyingSlower, 2, 1, 50), (shop.buyingTesla, 6, 1, 200), (shop.buyingFlameThrower, 7, 1, 150),
			(shop.buyingLaser, 8, 1, 50), (shop.buyingAcid, 9, 1, 100), (shop.buyingGreenMinigun, 10, 1, 30),
			(shop.buyingTower, 4, 2, 10), (shop.buyingHammer, 11, 2, 300), (shop.buyingCannon, 5, 3, 1000) };
		foreach (var (buy, slot, placer, price) in items) {
			ms1.InstTurret = ms2.InstLaser = null;
			// One gold short: the error clip plays and no prefab is chosen.
			Gold.g = price - 1;
			buy ();
			Assert.Equal ("error", Last (sound));
			Assert.Equal ((false, false, false), (shop.isBuying, shop.isBuying2, shop.isBuyingCannon));
			Assert.True (ms1.InstTurret == null && ms2.InstLaser == null);
			Gold.g = price;
			buy ();
			Assert.Equal ("click", Last (sound));
			Assert.Equal ((placer == 1, placer == 2, placer == 3), (shop.isBuying, shop.isBuying2, shop.isBuyingCannon));
			Assert.Equal ((turrets[slot], ghosts[slot], price), placer == 1 ? (ms1.InstTurret, ms1.InstTurretGhost, ms1.price) : (ms2.InstLaser, ms2.InstLaserGhost, ms2.price));
			// Choosing an item does not charge; the gold is taken when the turret is placed.
			Assert.Equal (price, Gold.g);
			// unbuy clears isBuying and isBuying2, but not isBuyingCannon.
			shop.unbuy ();
			Assert.False (shop.isBuying || shop.isBuying2);
		}
		// unbuy leaves the cannon chosen; buying2 and buying4 ask no gold and keep the last price; buyingParcelLaser takes the cannon's.
		Assert.True (shop.isBuyingCannon);
		Gold.g = 0;
		shop.buying2 ();
		// The 30 is left over from the last ms1 purchase in the loop, the green minigun.
		Assert.Equal ((true, turrets[1], ghosts[1], 30), (shop.isBuying, ms1.InstTurret, ms1.InstTurretGhost, ms1.price));
		shop.buying4 ();
		Assert.Equal ((false, true, turrets[3], ghosts[3], 1000), (shop.isBuying, shop.isBuying2, ms2.InstLaser, ms2.InstLaserGhost, ms2.price));
		shop.buyingParcelLaser ();
		// With 0 gold the parcel laser is refused and the cannon's prefab stays chosen.
		Assert.Equal (("error", turrets[3]), (Last (sound), ms2.InstLaser));
		Gold.g = 1000;
		// The price is zeroed first, so the 1000 seen afterwards can only come from the cannon.
		ms2.price = 0;
		shop.buyingParcelLaser ();
		Assert.Equal ((false, true, turrets[5], ghosts[5], 1000), (shop.isBuyingCannon, shop.isBuying2, ms2.InstLaser, ms2.InstLaserGhost, ms2.price));
		Assert.Equal ("click", Last (sound));
		NoErrors ();
	}

	[Fact]
	public void BuildingOnASpotPaysForTheTurretAndTakesTheSpot ()
	{
		WithMarker (turrets[0]);
		ghosts[0].tag = "turretGhost";
		(ms1.instantiator, ms1.instantiator1, ms1.parti) = (Tagged ("place", "mark"), Tagged ("taken", "mark"), EngineHost.NewAsset ("dust"));
		GameObject a = Spot (0, 9, typeof (isBuildedScript)), b = Spot (10, 9, typeof (isBuildedScript));
		Gold.g = 100;
		Look (0);
		shop.buyingRedMinigun ();
		EngineHost.Step ();
		// Over a turret spot the place marker sits at height 2.75 and the ghost at 2.7.
		Near (new Vector3 (0, 2.75f, 0), GameObject.Find ("place(Clone)").transform.position);
		Near (new Vector3 (0, 2.7f, 0), GameObject.Find ("ghost0(Clone)").transform.position);
		Look (5);
		// At x = 5 the ray hits no spot, so the marker and the ghost are removed.
		Assert.Equal ((0, 0), (Count ("place(Clone)"), Count ("ghost0(Clone)")));
		Look (10);
		Near (new Vector3 (10, 2.7f, 0), GameObject.Find ("ghost0(Clone)").transform.position);
		EngineHost.Tap ("Fire1");
		// 100 − 20 = 80.
		Assert.Equal (80, Gold.g);
		Assert.Equal ("build", Last (terrainSound));
		GameObject built = GameObject.Find ("turret0(Clone)");
		Near (new Vector3 (10, 2.7f, 0), built.transform.position);
		HasCameras (built.GetComponentInChildren<followPlayer> (), cam, states.camera3, states.cameraArcher);
		Assert.True (b.GetComponent<isBuildedScript> ().isBuilded);
		Assert.Equal ((0, 0, 1), (Count ("place(Clone)"), Count ("ghost0(Clone)"), Count ("dust(Clone)")));
		Look (5);
		Look (10);
		// An occupied spot shows the taken marker and no ghost, and firing on it below neither
		// builds nor charges.
		Assert.Equal ((1, 0), (Count ("taken(Clone)"), Count ("ghost0(Clone)")));
		EngineHost.Tap ("Fire1");
		Assert.Equal ((80, 1), (Gold.g, Count ("turret0(Clone)")));
		Look (5);
		Look (0);
		Gold.g = 10;
		// 10 gold is below the price of 20: the error clip plays and spot a stays free.
		EngineHost.Tap ("Fire1");
		Assert.Equal ("error", Last (terrainSound));
		Assert.Equal ((10, 1), (Gold.g, Count ("turret0(Clone)")));
		Assert.False (a.GetComponent<isBuildedScript> ().isBuilded);
		// Fire2 stops the buying and removes the place marker and the ghost.
		EngineHost.Tap ("Fire2");
		Assert.False (shop.isBuying);
		Assert.Equal ((0, 0), (Count ("place(Clone)"), Count ("ghost0(Clone)")));
		NoErrors ();
	}

	[Fact]
	public void TowersAndCannonsAreBuiltOnTheirOwnSpots ()
	{
		WithMarker (turrets[4]);
		// The collider and layer 17 let the ray hit the built copy of the tower, which opens its
		// panel below.
		turrets[4].AddComponent<BoxCollider> ();
		Panel (turrets[4]);
		ghosts[4].tag = "parcel";
		ghosts[5].tag = "turretGhost";
		(ms2.spawnPos, ms2.spawnUnpos) = (Tagged ("place", "mark"), Tagged ("taken", "mark"));
		GameObject t = Spot (0, 14, typeof (isBuildedScript)), c = Spot (10, 16, typeof (isBuildedScript));
		// 1010 pays for one tower (10) and one cannon (1000).
		Gold.g = 1010;
		Look (0);
		shop.buyingTower ();
		EngineHost.Step ();
		// Towers are placed at the spot's own position, without the 2.7 lift that turrets get.
		Near (Vector3.zero, GameObject.Find ("place(Clone)").transform.position);
		Near (Vector3.zero, GameObject.Find ("ghost4(Clone)").transform.position);
		EngineHost.Tap ("Fire1");
		Assert.Equal ((1000, "build"), (Gold.g, Last (terrainSound)));
		GameObject built = GameObject.Find ("turret4(Clone)");
		HasCameras (built.GetComponentInChildren<followPlayer> (), cam, states.camera3, states.cameraArcher);
		(Canvas panel, MeshRenderer range) = (built.GetComponentInChildren<Canvas> (), built.GetComponentInChildren<MeshRenderer> ());
		Assert.Equal ((false, false), (panel.enabled, range.enabled));
		Assert.True (t.GetComponent<isBuildedScript> ().isBuilded);
		Assert.Equal ((0, 0), (Count ("place(Clone)"), Count ("ghost4(Clone)")));
		Look (5);
		Look (0);
		Assert.Equal (1, Count ("taken(Clone)"));
		// The ray now hits the built tower. Firing costs nothing and shows its panel and range
		// while isBuying2 is still set.
		EngineHost.Tap ("Fire1");
		Assert.Equal ((1000, 1), (Gold.g, Count ("turret4(Clone)")));
		Assert.Equal ((true, true), (panel.enabled, range.enabled));
		EngineHost.Tap ("Fire2");
		// Fire2 plays the click clip and also removes the taken marker.
		Assert.Equal ((false, "click", 0), (shop.isBuying2, Last (terrainSound), Count ("taken(Clone)")));
		EngineHost.Tap ("Fire1");
		Assert.Equal ((false, false), (panel.enabled, range.enabled));

		shop.buyingCannon ();
		Look (5);
		Look (10);
		Near (new Vector3 (10, 0, 0), GameObject.Find ("ghost5(Clone)").transform.position);
		Gold.g = 999;
		// One gold short of 1000: no cannon and the error clip.
		EngineHost.Tap ("Fire1");
		Assert.Equal ((999, "error", 0), (Gold.g, Last (terrainSound), Count ("turret5(Clone)")));
		Gold.g = 1000;
		EngineHost.Tap ("Fire1");
		Assert.Equal ((0, 1), (Gold.g, Count ("turret5(Clone)")));
		Near (new Vector3 (10, 0, 0), GameObject.Find ("turret5(Clone)").transform.position);
		// Building the cannon destroys the spot it was placed on.
		Assert.True (c == null);
		Assert.Equal ((0, 0), (Count ("place(Clone)"), Count ("ghost5(Clone)")));
		// Only the built tower's panel was added to ms1.canvList; the turret and the cannon add
		// nothing.
		Assert.Equal (new[] { panel }, ms1.canvList);
		NoErrors ();
	}

	[Fact]
	public void ClickingABuiltTowerShowsOrHidesItsUpgradePanel ()
	{
		(Canvas placed, MeshRenderer placedRange) = Panel (Spot (10, 17));
		ms1.canvList.Add (placed);
		ms1.meshRendList.Add (placedRange);
		turrets[0].AddComponent<BoxCollider> ();
		Panel (turrets[0]);
		WithMarker (turrets[0]);
		(ms1.instantiator, ms1.instantiator1, ms1.parti) = (Tagged ("place", "mark"), Tagged ("taken", "mark"), EngineHost.NewAsset ("dust"));
		Spot (0, 9, typeof (isBuildedScript));
		Gold.g = 100;
		Look (0);
		shop.buyingRedMinigun ();
		EngineHost.Tap ("Fire1");
		GameObject built = GameObject.Find ("turret0(Clone)");
		(Canvas panel, MeshRenderer range) = (built.GetComponentInChildren<Canvas> (), built.GetComponentInChildren<MeshRenderer> ());
		// After the single tap the new turret's panel and range are showing and the panel clip was
		// played last.
		Assert.Equal ((true, true, "panel"), (panel.enabled, range.enabled, Last (terrainSound)));
		EngineHost.Tap ("Fire1");
		Assert.Equal ((false, false), (panel.enabled, range.enabled));
		Look (10);
		EngineHost.Tap ("Fire1");
		// Clicking the other tower shows its panel and leaves the turret's hidden.
		Assert.Equal ((true, true, false), (placed.enabled, placedRange.enabled, panel.enabled));
		Look (0);
		EngineHost.Tap ("Fire1");
		Assert.Equal ((false, false, true, true), (placed.enabled, placedRange.enabled, panel.enabled, range.enabled));
		// Three panel clips are heard over the four taps.
		Assert.Equal (3, EngineHost.OneShots (terrainSound).Count (c => c.name == "panel"));
		NoErrors ();
	}
}

public class TurretUpgradeTests : TurretScene
{
	/// <summary>
	/// Steps[k] is the amount added to the panel's first price for each purchase: level n + 1 costs
	/// firstPrice + Steps[n − 1]. For a first price of 20, level 2 costs 20, level 3 costs 30 and
	/// level 9 costs 250.
	/// </summary>
	static readonly int[] Steps = { 0, 10, 30, 80, 130, 180, 230, 330, 480 };

	static GameObject[] Models (Transform parent, params Type[] types) => Enumerable.Range (0, 3).Select (i => {
		// Three models, one for each band of levels; Check expects exactly one of them to be
		// active.
		GameObject m = Range ("model", 1, types);
		m.transform.SetParent (parent);
		return m;
	}).ToArray ();

	static T Panel<T> (Transform parent) where T : Component => Obj ("panel", "Untagged", parent, typeof (T)).GetComponent<T> ();

	/// <summary>Buys levels 2 to 9 with just enough gold and checks each level's price, stats, range, lights and model.</summary>
	void Upgrades (MonoBehaviour panel, string marker, string levelUp, GameObject[] models, int firstPrice,
		Func<GameObject, SphereCollider> range, Func<GameObject, float[]> stats, Func<int, float[]> expected)
	{
		Type type = panel.GetType ();
		var lights = new Image[9];
		for (int i = 0; i < 9; i++)
			type.GetField ("light" + (i + 1)).SetValue (panel, lights[i] = Obj ("light", "Untagged", null, typeof (Image)).GetComponent<Image> ());
		// Only the first light is green, which is level 1 before anything has been bought.
		lights[0].color = Color.green;
		Text button = Label ().GetComponent<Text> ();
		GameObject mark = Obj ("rangeMarker");
		type.GetField ("button").SetValue (panel, button);
		type.GetField (marker).SetValue (panel, mark);
		type.GetField ("buy").SetValue (panel, new AudioClip ());
		EngineHost.Step ();
		void Up () { type.GetMethod (levelUp).Invoke (panel, null); EngineHost.Step (); }
		void Check (int n)
		{
			// Model 0 covers levels 1 to 3, model 1 levels 4 to 6 and model 2 levels 7 to 9.
			GameObject model = models[n < 4 ? 0 : n < 7 ? 1 : 2];
			Assert.Equal (models.Select (m => m == model), models.Select (m => m.activeSelf));
			Assert.All (expected (n).Zip (stats (model)), v => Assert.Equal (v.First, v.Second, 4));
			// The radius is 5 + n and the marker scale is 10 + 2n, so level 3 gives 8 and 16.
			Assert.Equal (5 + n, range (model).radius);
			Assert.Equal (Vector3.one * (10 + 2 * n), mark.transform.localScale);
			Assert.Equal (n, lights.Count (l => l.color == Color.green));
			// The button shows the price of the next level as a negative number, or "Max" at level
			// 9.
			Assert.Equal (n == 9 ? "Max" : "-" + (firstPrice + Steps[n - 1]), button.text);
		}
		Check (1);
		// One gold short: the level, the gold and the display stay the same.
		Gold.g = firstPrice - 1;
		Up ();
		Assert.Equal (firstPrice - 1, Gold.g);
		Check (1);
		for (int n = 2; n <= 9; n++) {
			// Exactly the price of level n, so every successful purchase leaves 0 gold.
			Gold.g = firstPrice + Steps[n - 2];
			Up ();
			Assert.Equal (0, Gold.g);
			Check (n);
		}
		// At level 9 nothing more is sold. The only purchase clips are the eight from levels 2 to
		// 9.
		Gold.g = 1000;
		Up ();
		Assert.Equal (1000, Gold.g);
		Check (9);
		Assert.Equal (8, EngineHost.OneShots (cam.GetComponent<AudioSource> ()).Count);
		NoErrors ();
	}

	[Fact]
	public void RedMinigunUpgrades ()
	{
		GameObject turret = Obj ("minigun", "Untagged", null, typeof (MinigunStatsScript));
		GameObject[] m = Models (turret.transform);
		turretCanvScript p = Panel<turretCanvScript> (turret.transform);
		(p.Tow1, p.Tow2, p.Tow3) = (m[0], m[1], m[2]);
		// Attack is (45 + 5n) / 2, which is 25 at level 1 and 45 at level 9.
		Upgrades (p, "visibleRange", "LevelUp", m, 20, x => x.GetComponent<SphereCollider> (),
			x => new[] { turret.GetComponent<MinigunStatsScript> ().atk }, n => new[] { (45 + 5 * n) / 2f });
	}

	[Fact]
	public void GreenMinigunUpgrades ()
	{
		GameObject[] m = Models (null, typeof (minigunGreen));
		foreach (GameObject x in m) x.GetComponent<minigunGreen> ().barrel = Obj ("barrel", "Untagged", x.transform);
		minigunGreenCanvas p = Panel<minigunGreenCanvas> (null);
		(p.Tow1, p.Tow2, p.Tow3) = (m[0], m[1], m[2]);
		// Damage is (55 + 5n) / 20, which is 3 at level 1.
		Upgrades (p, "rangeVisisble", "LevelUp", m, 30, x => x.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponent<minigunGreen> ().dmg }, n => new[] { (55 + 5 * n) / 20f });
	}

	[Fact]
	public void LaserTowerUpgrades ()
	{
		GameObject[] m = Models (null, typeof (tower));
		foreach (GameObject x in m) x.GetComponent<tower> ().fire1 = Obj ("beam", "Untagged", x.transform, typeof (ParticleSystem));
		laserCanvas p = Panel<laserCanvas> (null);
		(p.level1, p.level2, p.level3) = (m[0], m[1], m[2]);
		// Speed is 2.125 − n/8, which runs from 2 at level 1 to 1 at level 9. Damage is (70 + 5n)
		// times that speed.
		Upgrades (p, "rangeVisisble", "levelUp", m, 50, x => x.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponent<tower> ().dmg, (float)x.GetComponent<tower> ().speed },
			n => new[] { (70 + 5 * n) * (2.125f - n / 8f), 2.125f - n / 8f });
	}

	[Fact]
	public void HammerUpgrades ()
	{
		GameObject[] m = Models (null, typeof (transformTurret));
		foreach (GameObject x in m) x.GetComponent<transformTurret> ().Turret = Obj ("head", "Untagged", x.transform);
		hammerCanvas p = Panel<hammerCanvas> (null);
		(p.Tow1, p.Tow2, p.Tow3) = (m[0], m[1], m[2]);
		// speed1 is 0.375 + n/8, which is 0.5 at level 1. Damage is 5n times (2.125 − n/8).
		Upgrades (p, "rangeVisible", "LevelUp", m, 300, x => x.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponent<transformTurret> ().dmg, x.GetComponent<transformTurret> ().speed1 },
			n => new[] { 5 * n * (2.125f - n / 8f), 0.375f + n / 8f });
	}

	[Fact]
	public void SlowerUpgrades ()
	{
		GameObject[] m = Models (null, typeof (slowDownScript));
		SlowerCanvScript p = Panel<SlowerCanvScript> (null);
		(p.Tow1, p.Tow2, p.Tow3) = (m[0], m[1], m[2]);
		// slowDown is 2.8 − n/5, which falls from 2.6 at level 1 to 1 at level 9.
		Upgrades (p, "visibleRange", "LevelUp", m, 50, x => x.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponent<slowDownScript> ().slowDown }, n => new[] { 2.8f - n / 5f });
	}

	[Fact]
	public void TeslaUpgrades ()
	{
		GameObject[] m = Models (null);
		GameObject coil = Range ("coil", 1, typeof (tesla));
		teslaCanvas p = Panel<teslaCanvas> (null);
		(p.level1, p.level2, p.level3, p.sphereMain) = (m[0], m[1], m[2], coil);
		// The range and damage are read from the single shared coil, whichever model is active:
		// damage 23 + 3n.
		Upgrades (p, "rangeVisisble", "levelUp", m, 200, x => coil.GetComponent<SphereCollider> (),
			x => new[] { coil.GetComponent<tesla> ().dmg }, n => new float[] { 23 + 3 * n });
	}

	[Fact]
	public void FlameTowerUpgradesTheFlamesOfEveryModel ()
	{
		GameObject[] m = Models (null);
		// Each model has its own flame, and the damage is read from the flame under the active
		// model.
		GameObject[] flames = m.Select (x => Obj ("flame", "Untagged", x.transform, typeof (ParticleSystem), typeof (flameAngular))).ToArray ();
		GameObject range = Range ("range", 1);
		flamflowerCanvas p = Panel<flamflowerCanvas> (null);
		(p.activeTower1, p.activeTower2, p.activeTower3, p.rangeTower) = (m[0], m[1], m[2], range);
		(p.flameParticle1, p.flameParticle2, p.flameParticle3) = (flames[0], flames[1], flames[2]);
		Upgrades (p, "rangeVisisble", "LevelUp", m, 150, x => range.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponentInChildren<flameAngular> ().damage }, n => new float[] { 13 + 3 * n });
	}

	[Fact]
	public void AcidTowerUpgrades ()
	{
		GameObject[] m = Models (null, typeof (acidAngular));
		GameObject range = Range ("range", 1);
		AcidCanvas p = Panel<AcidCanvas> (null);
		(p.tower1, p.tower2, p.tower3, p.towerR) = (m[0], m[1], m[2], range);
		// The rate r is 2 at level 1 and 0.75 + n/8 after that, so level 2 gives r = 1 and damage
		// 10 · 2 · 1 = 20.
		Upgrades (p, "rangeVisisble", "LevelUp", m, 100, x => range.GetComponent<SphereCollider> (),
			x => new[] { x.GetComponent<acidAngular> ().DMG, x.GetComponent<acidAngular> ().attackSpeed },
			n => { float r = n == 1 ? 2 : 0.75f + n / 8f; return new[] { 10 * n * r, r }; });
	}
}
