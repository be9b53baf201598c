/*
 * Tests for the wave enemies: the agent enemy with health, the melee agent1 with health1, the
 * healthRad variant, and the followEnemy and wizardScript helpers. Level () and the fields hero,
 * archer, camM, camA, camMT, states and money come from WaveLevel; each enemy is configured on a
 * prefab and then instantiated. Attacks are called directly as methods, and expected health values
 * chain from one attack to the next, so reordering the calls changes every later number.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using Object = UnityEngine.Object;

public class WaveEnemyTests : WaveLevel
{
	/// <summary>
	/// Named clips let played sounds be checked by name through EngineHost.OneShots.
	/// </summary>
	static AudioClip Clip (string name) => new AudioClip { name = name };
	/// <summary>
	/// True when t's forward is within 1° of the direction to the target's position.
	/// </summary>
	static bool Faces (Transform t, GameObject target) => Vector3.Angle (t.forward, target.transform.position - t.position) < 1;
	static bool Near (Vector3 a, Vector3 b, float d = 0.01f) => Vector3.Distance (a, b) < d;

	// The agent halts right at its stopping distance; the hero steps within it.
	void StepIn (GameObject e) => hero.transform.position += (e.transform.position - hero.transform.position).normalized * 0.5f;

	[Fact]
	public void EnemyWalksItsPathStaysAtItsEndThenChasesAndFightsTheHero ()
	{
		Level ();
		GameObject prefab = Enemy ();
		agent a0 = prefab.GetComponent<agent> ();
		a0.defSpeed = 5;
		a0.shootPoint = Obj ("Shoot", "Untagged", prefab.transform);
		a0.shootPoint.transform.localPosition = new Vector3 (0, 0, 0.5f);
		a0.bolt = EngineHost.NewAsset ("Bolt", typeof (SphereCollider), typeof (boltDriveScript));
		a0.bolt.GetComponent<SphereCollider> ().isTrigger = true;
		a0.bolt.GetComponent<SphereCollider> ().radius = 0.2f;
		a0.bomb = EngineHost.NewAsset ("Bomb", typeof (SphereCollider), typeof (Rigidbody), typeof (selfDestroy));
		a0.bomb.GetComponent<SphereCollider> ().isTrigger = true;
		a0.bomb.GetComponent<selfDestroy> ().canAttackPlayer = true;
		a0.bomb.GetComponent<selfDestroy> ().parti = EngineHost.NewAsset ("Blast");
		a0.poisonBall = EngineHost.NewAsset ("Poison");
		a0.fireBall = EngineHost.NewAsset ("Fireball");
		a0.RoverSound1 = Clip ("rover");
		GameObject e = Object.Instantiate (prefab);
		(e.GetComponent<health> ().CamM, e.GetComponent<health> ().CamMT, e.GetComponent<health> ().CamA) = (camM, camMT, camA);
		agent a = e.GetComponent<agent> ();
		a.points = new[] { Point (0, 10), Point (10, 10), Point (10, 20) }.Select (p => p.transform).ToArray ();
		NavMeshAgent nav = e.GetComponent<NavMeshAgent> ();
		Animator anim = e.GetComponent<Animator> ();

		EngineHost.Run (1);
		Assert.Equal (a.points[0].position, nav.destination);
		// Speed 5 for one second from the origin puts the enemy halfway to the first point, at (0,
		// 0, 5).
		Assert.True (Near (e.transform.position, new Vector3 (0, 0, 5), 0.2f));
		Until (() => nav.destination == a.points[1].position);
		// When the destination switches, the enemy must still be within about one unit of the
		// point it was heading for.
		Assert.True (Near (e.transform.position, a.points[0].position, 1.01f));
		Until (() => nav.destination == a.points[2].position);
		// At the last point the enemy stays put, keeping that point as its destination and not
		// attacking.
		EngineHost.Run (5);
		Assert.True (Near (e.transform.position, a.points[2].position));
		Assert.Equal (a.points[2].position, nav.destination);
		Assert.False (anim.GetBool ("isAttacking"));

		hero.transform.position = new Vector3 (10, 0, 27);
		EngineHost.Run (2);
		Assert.Equal (hero.transform.position, nav.destination);
		// The hero stands 7 past the last point; after 2 s the enemy must stop 2 short of it, at z
		// 25.
		Assert.True (Near (e.transform.position, new Vector3 (10, 0, 25), 0.01f));
		StepIn (e);
		EngineHost.Step ();
		Assert.True (anim.GetBool ("isAttacking"));
		Assert.Equal (0, nav.speed);
		Assert.True (Faces (e.transform, hero));

		// Archer health runs 100 → 85 (sword) → 70 (bolt of damage 15, gone within 0.2 s) → 55
		// (bomb) → 48 (rover), so each check depends on the calls before it.
		a.attackSword ();
		Assert.Equal (85, archer.health);
		a.crossBow ();
		boltDriveScript bolt = Object.FindObjectOfType<boltDriveScript> ();
		Assert.Equal (15, bolt.dmg);
		EngineHost.Run (0.2f);
		Assert.Equal (70, archer.health);
		Assert.True (bolt == null);
		a.throwBomb ();
		selfDestroy shell = Object.FindObjectOfType<selfDestroy> ();
		Assert.Equal (15, shell.atk);
		Assert.True (Vector3.Angle (shell.GetComponent<Rigidbody> ().velocity, hero.transform.position - e.transform.position) < 20);
		EngineHost.Run (0.2f);
		Assert.True (shell == null);
		Assert.Equal (55, archer.health);
		Assert.NotNull (GameObject.Find ("Blast(Clone)"));
		a.throwPoison ();
		Assert.Equal (a.shootPoint.transform.position, GameObject.Find ("Poison(Clone)").transform.position);
		a.fireBallThrow ();
		Assert.Equal (hero.transform.position + new Vector3 (0, 10, 0), GameObject.Find ("Fireball(Clone)").transform.position);
		a.roverMethod ();
		Assert.Equal (48, archer.health);
		Assert.Equal ("rover", Assert.Single (EngineHost.OneShots (e.GetComponent<AudioSource> ())).name);

		// Without sickness2 on the archer the mage attack sets nothing; with it, isAttacking2 must
		// still be set at 4.4 s and cleared by 4.6 s.
		a.mageMethod2 ();
		Assert.False (anim.GetBool ("isAttacking2"));
		archer.sickness2 = true;
		a.mageMethod2 ();
		EngineHost.Run (4.4f);
		Assert.True (anim.GetBool ("isAttacking2"));
		EngineHost.Run (0.2f);
		Assert.False (anim.GetBool ("isAttacking2"));
		NoErrors ();
	}

	[Fact]
	public void MeleeEnemyChasesAndHitsTheHeroAndFallsAsARagdollThatIsRemoved ()
	{
		Level ();
		hero.transform.position = new Vector3 (0, 0, 10);
		GameObject prefab = Body ("Orc", typeof (health1), typeof (agent1));
		prefab.GetComponent<NavMeshAgent> ().stoppingDistance = 2;
		// The child rigidbody plays a ragdoll limb: it must be kinematic while the enemy lives and
		// physical after death.
		Obj ("Limb", "Untagged", prefab.transform, typeof (Rigidbody));
		(prefab.GetComponent<agent1> ().attackclip, prefab.GetComponent<agent1> ().goreSplat) = (Clip ("attack"), Clip ("gore"));
		prefab.GetComponent<health1> ().die = Clip ("die");
		GameObject e = Object.Instantiate (prefab);
		Rigidbody limb = e.GetComponentInChildren<Rigidbody> ();
		Animator anim = e.GetComponent<Animator> ();

		EngineHost.Run (3);
		Assert.True (limb.isKinematic);
		Assert.Equal (hero.transform.position, e.GetComponent<NavMeshAgent> ().destination);
		StepIn (e);
		EngineHost.Step ();
		Assert.True (anim.GetBool ("isAttacking"));
		Assert.True (Faces (e.transform, hero));
		e.GetComponent<agent1> ().attack ();
		Assert.Equal (85, archer.health);
		// One hit costs 15 health and plays the attack sound, then the gore sound, in that order.
		Assert.Equal (new[] { "attack", "gore" }, EngineHost.OneShots (e.GetComponent<AudioSource> ()).Select (c => c.name));

		e.GetComponent<health1> ().life = 0;
		// Within three frames of death the limb must be freed, die must be the third sound, and
		// bar canvas, agent, animator and script must all be off.
		EngineHost.Step (3);
		Assert.False (limb.isKinematic);
		Assert.Equal ("die", EngineHost.OneShots (e.GetComponent<AudioSource> ()).Last ().name);
		Assert.Equal (3, EngineHost.OneShots (e.GetComponent<AudioSource> ()).Count);
		Assert.False (e.GetComponentInChildren<Canvas> ().enabled || e.GetComponent<NavMeshAgent> ().enabled || anim.enabled || e.GetComponent<agent1> ().enabled);
		// Removal must fall between 6.8 and 7.0 s after those frames.
		EngineHost.Run (6.8f);
		Assert.True (e != null);
		EngineHost.Run (0.2f);
		Assert.True (e == null);
		NoErrors ();
	}

	/// <summary>
	/// Adds a collider and a gravity-free rigidbody to the prefab, gives it a single waypoint at
	/// Point (0, 0) so it stays in place, and moves the three cameras apart so Faces can tell which
	/// one the bar turns to.
	/// </summary>
	GameObject Spawn (GameObject prefab)
	{
		prefab.AddComponent<BoxCollider> ();
		prefab.AddComponent<Rigidbody> ().useGravity = false;
		prefab.GetComponent<agent> ().points = new[] { Point (0, 0).transform };
		camM.transform.position = new Vector3 (0, 10, -10);
		camMT.transform.position = new Vector3 (10, 0, 0);
		camA.transform.position = new Vector3 (0, 5, 20);
		return Object.Instantiate (prefab);
	}

	/// <summary>
	/// Within three frames money.g must equal pay, the bar, agent, script and animator must be off,
	/// isDead set, the collider off and the body kinematic; the body must then vanish between 6.8
	/// and 7.0 s, and money.g is checked again so the payment happens only once.
	/// </summary>
	void DiesAndIsRemoved (GameObject e, int pay)
	{
		EngineHost.Step (3);
		Assert.Equal (pay, money.g);
		Assert.False (e.GetComponentInChildren<Canvas> ().enabled || e.GetComponent<NavMeshAgent> ().enabled || e.GetComponent<agent> ().enabled || e.GetComponent<Animator> ().enabled);
		Assert.True (e.GetComponent<Animator> ().GetBool ("isDead"));
		Assert.False (e.GetComponent<BoxCollider> ().enabled);
		Assert.True (e.GetComponent<Rigidbody> ().isKinematic);
		EngineHost.Run (6.8f);
		Assert.True (e != null);
		EngineHost.Run (0.2f);
		Assert.True (e == null);
		Assert.Equal (pay, money.g);
	}

	[Fact]
	public void EnemyBarFacesTheViewsCameraAndDeathPaysOnceDropsTheGearAndRemovesTheBody ()
	{
		Level ();
		GameObject prefab = Enemy ();
		health h0 = prefab.GetComponent<health> ();
		(h0.turnOffColider, h0.howMuchGold, h0.life) = (true, 25, 100);
		h0.shield = Obj ("Shield", "Untagged", prefab.transform);
		h0.shield.transform.localPosition = new Vector3 (1, 1, 0);
		h0.sword = Obj ("Sword", "Untagged", prefab.transform);
		h0.sword.transform.localPosition = new Vector3 (-1, 1, 0);
		(h0.cloneshield, h0.clonesword) = (EngineHost.NewAsset ("LooseShield"), EngineHost.NewAsset ("LooseSword"));
		GameObject e = Spawn (prefab);
		health h = e.GetComponent<health> ();
		(h.CamM, h.CamMT, h.CamA) = (camM, camMT, camA);
		Canvas bar = e.GetComponentInChildren<Canvas> ();

		EngineHost.Step ();
		// On its first frame, before any state is set, the bar must become a world-space canvas
		// using camM's camera and face camM.
		Assert.Equal (RenderMode.WorldSpace, bar.renderMode);
		Assert.Same (camM.GetComponent<Camera> (), bar.worldCamera);
		Assert.True (Faces (bar.transform, camM));
		// State 1 must turn the bar to camA and state 2 to camMT, while the slider follows life.
		states.state = 1;
		EngineHost.Step ();
		Assert.True (Faces (bar.transform, camA));
		states.state = 2;
		h.life = 40;
		EngineHost.Step ();
		Assert.True (Faces (bar.transform, camMT));
		Assert.Equal (40, e.GetComponentInChildren<Slider> ().value);
		Assert.False (e.GetComponent<Rigidbody> ().isKinematic);

		// At death the shield and sword are destroyed and loose copies appear at their former
		// world places, the enemy standing at the origin.
		h.life = 0;
		EngineHost.Step ();
		Assert.True (h.shield == null && h.sword == null);
		Assert.Equal (new Vector3 (1, 1, 0), GameObject.Find ("LooseShield(Clone)").transform.position);
		Assert.Equal (new Vector3 (-1, 1, 0), GameObject.Find ("LooseSword(Clone)").transform.position);
		DiesAndIsRemoved (e, 25);
		NoErrors ();
	}

	[Fact]
	public void RadEnemyBarFacesTheStatesCamerasAndDeathPaysAndRemovesIt ()
	{
		Level ();
		GameObject prefab = Body ("Rad", typeof (healthRad), typeof (agent));
		(prefab.GetComponent<healthRad> ().turnOffColider, prefab.GetComponent<healthRad> ().howMuchGold) = (true, 30);
		GameObject e = Spawn (prefab);
		healthRad h = e.GetComponent<healthRad> ();
		Transform bar = e.GetComponentInChildren<Canvas> ().transform;

		EngineHost.Step ();
		Assert.True (Faces (bar, camM));
		Assert.Equal (1000, e.GetComponentInChildren<Slider> ().value);
		states.state = 2;
		EngineHost.Step ();
		Assert.True (Faces (bar, camMT));
		// camMT is moved and state 1 set, yet the bar must keep its rotation, so in state 1 this
		// bar does not turn at all.
		Quaternion turned = bar.rotation;
		camMT.transform.position = new Vector3 (-10, 0, 0);
		states.state = 1;
		EngineHost.Step ();
		Assert.Equal (turned, bar.rotation);

		h.life = 0;
		DiesAndIsRemoved (e, 30);
		NoErrors ();
	}

	[Fact]
	public void EffectsFollowTheirEnemyAndTheWizardShowsFrostOrFireByTheHerosSickness ()
	{
		Level ();
		GameObject enemy = Obj ("Target");
		followEnemy fx = Add<followEnemy> ("Effect");
		fx.enemy = enemy;
		enemy.transform.position = new Vector3 (3, 0, 4);
		EngineHost.Step ();
		Assert.Equal (new Vector3 (3, 0, 4), fx.transform.position);
		// After its target is destroyed the effect must stay where it was.
		Object.Destroy (enemy);
		EngineHost.Step (2);
		Assert.Equal (new Vector3 (3, 0, 4), fx.transform.position);

		wizardScript w = Add<wizardScript> ("Wizard");
		(w.fire, w.frozen) = (Obj ("Fire"), Obj ("Frozen"));
		EngineHost.Step ();
		// The wizard shows frozen while the archer lacks sickness2 and fire once it has it; with
		// the archer destroyed both are hidden.
		Assert.True (w.frozen.activeSelf && !w.fire.activeSelf);
		archer.sickness2 = true;
		EngineHost.Step ();
		Assert.True (w.fire.activeSelf && !w.frozen.activeSelf);
		Object.Destroy (archer);
		EngineHost.Step (2);
		Assert.False (w.fire.activeSelf || w.frozen.activeSelf);
		NoErrors ();
	}
}
