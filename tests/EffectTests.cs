/*
 * Scene tests for small effect, demo and helper scripts: each builds objects with the SceneTest
 * helpers, advances time with EngineHost.Run (seconds) or Step (frames), then checks positions,
 * rotations, colours, sounds or destruction. Objects whose fields must be set before their scripts
 * first run are made inactive, filled in, and only then activated. Destruction is checked with ==
 * null, which Unity's object equality reports as true for a destroyed object.
 */
using DigitalRuby.ThunderAndLightning;
using MagicalFX;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class EffectTests : SceneTest
{
	/// <summary>
	/// Compares straight-line distance, so the tolerance bounds the whole error vector rather than
	/// each axis.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
		Assert.True (Vector3.Distance (expected, actual) < tolerance, $"expected {expected}, got {actual}");

	[Fact]
	public void LifeTimeDestroysTheEffectAndMakesItsFollowUp ()
	{
		FX_LifeTime plain = Add<FX_LifeTime> ("spark");
		plain.LifeTime = 1;
		GameObject after = EngineHost.NewAsset ("smoke");
		FX_LifeTime chained = Add<FX_LifeTime> ("flash");
		chained.LifeTime = 2;
		chained.SpawnAfterDead = after;
		chained.transform.position = new Vector3 (3, 0, 0);
		// After 1.1 s only the one-second effect has expired; the next Run brings the total to 2.1
		// s, past the chained effect's two-second life.
		EngineHost.Run (1.1f);
		Assert.True (plain == null);
		Assert.True (chained != null);
		EngineHost.Run (1);
		Assert.True (chained == null);
		// The follow-up is found under Unity's clone name and must appear where the chained effect
		// stood, (3, 0, 0).
		Near (new Vector3 (3, 0, 0), GameObject.Find ("smoke(Clone)").transform.position);
		NoErrors ();
	}

	[Fact]
	public void MoversMoveAndRotatorsTurnAndScalersScale ()
	{
		// A fixed seed makes the random rotation, scale and drift the same on every run.
		Random.InitState (7);
		FX_Mover mover = Add<FX_Mover> ("bolt");
		mover.Speed = 6;
		mover.GetComponent<Rigidbody> ().useGravity = false;
		FX_MoverRandom drifter = Add<FX_MoverRandom> ("drift");
		drifter.Speed = 5;
		FX_Rotation spinner = Add<FX_Rotation> ("spin");
		spinner.Speed = new Vector3 (0, 2, 0);
		FX_RandomRotation tilted = Add<FX_RandomRotation> ("tilt");
		tilted.Rotation = new Vector3 (0, 30, 0);
		FX_RandomScale scaled = Add<FX_RandomScale> ("grow");
		scaled.ScaleMin = 2; scaled.ScaleMax = 3;
		EngineHost.Run (1);
		Near (new Vector3 (0, 0, 6), mover.transform.position, 0.2f);
		Near (new Vector3 (0, 0, 5), drifter.transform.position, 0.2f);
		// Speed y = 2 must give 100° after one second; the last argument is the decimal precision
		// of the comparison.
		Assert.Equal (100f, spinner.transform.eulerAngles.y, 1);
		// (y + 180) % 360 - 180 maps the Euler angle into -180..180, e.g. 330 → 510 % 360 = 150 →
		// -30, so the absolute turn must be above 0.5° and no more than the configured 30°.
		Assert.InRange (Mathf.Abs ((tilted.transform.eulerAngles.y + 180) % 360 - 180), 0.5f, 30.01f);
		Assert.InRange (scaled.transform.localScale.x, 2f, 3f);
		NoErrors ();
	}

	[Fact]
	public void PositionPutsTheEffectOnTheGroundOrAtItsOffset ()
	{
		GameObject ground = Obj ("ground");
		ground.AddComponent<BoxCollider> ().size = new Vector3 (10, 1, 10);
		var onGround = new GameObject ("decal");
		onGround.SetActive (false);
		onGround.transform.position = new Vector3 (1, 5, 1);
		onGround.AddComponent<FX_Position> ().Normal = true;
		onGround.SetActive (true);
		// The 10 × 1 × 10 box at the origin has its top face at y 0.5, so the decal must land
		// 0.001 above it with its forward turned straight up, along the surface normal.
		Near (new Vector3 (1, 0.501f, 1), onGround.transform.position);
		Near (Vector3.up, onGround.transform.forward);

		var inAir = new GameObject ("decal2");
		inAir.SetActive (false);
		// x 50 lies outside the box, which spans -5 to 5, so nothing is below; the test expects
		// the plain Offset instead, 5 + 1 = 6 in y.
		inAir.transform.position = new Vector3 (50, 5, 0);
		FX_Position fx = inAir.AddComponent<FX_Position> ();
		fx.Normal = true;
		fx.Offset = new Vector3 (0, 1, 0);
		inAir.SetActive (true);
		Near (new Vector3 (50, 6, 0), inAir.transform.position);
		NoErrors ();
	}

	[Fact]
	public void ShakeMovesTheEffectCameraAndItSettles ()
	{
		FX_Camera cam = Add<FX_Camera> ("camera");
		cam.transform.position = new Vector3 (0, 10, 0);
		EngineHost.Step ();
		Add<FX_ShakeCamera> ("blast").Power = new Vector3 (0, 3, 0);
		EngineHost.Step (2);
		// Two frames into a shake of power y 3 the camera must be more than 0.5 from rest, and
		// back within 0.05 of it five seconds later.
		Assert.True (Vector3.Distance (cam.transform.position, new Vector3 (0, 10, 0)) > 0.5f);
		EngineHost.Run (5);
		Near (new Vector3 (0, 10, 0), cam.transform.position, 0.05f);
		NoErrors ();
	}

	[Fact]
	public void RaisingWallSpawnsItsRowCentredAheadFacingRight ()
	{
		GameObject skill = EngineHost.NewAsset ("wall", typeof (FX_SpawnDirection));
		skill.GetComponent<FX_SpawnDirection> ().Number = 5;
		var caster = new GameObject ("caster");
		caster.SetActive (false);
		caster.transform.position = new Vector3 (10, 0, 0);
		// Yaw 90° turns forward to +x and right to -z, so 4 ahead of (10, 0, 0) is (14, 0, 0); the
		// expected z of 2 is two units to the caster's left.
		caster.transform.rotation = Quaternion.Euler (0, 90, 0);
		RaisingWall wall = caster.AddComponent<RaisingWall> ();
		wall.Skill = skill;
		wall.Distance = 4;
		caster.SetActive (true);
		EngineHost.Step ();
		Transform made = GameObject.Find ("wall(Clone)").transform;
		Near (new Vector3 (14, 0, 2), made.position);
		Near (caster.transform.right, made.forward);
		NoErrors ();
	}

	[Fact]
	public void LightningDemosTurnTheSpriteAndSpinTheCrate ()
	{
		GameObject sprite = Obj ("sprite");
		Add<DemoScript2D> ("demo").spriteToRotate = sprite;
		GameObject crate = Obj ("crate", "Untagged", null, typeof (Rigidbody));
		crate.GetComponent<Rigidbody> ().useGravity = false;
		Add<DemoPathScript> ("path").Crate = crate;
		// Two seconds must turn the sprite 20° about z and leave the crate spinning at (0.2, 0.3,
		// 0.4).
		EngineHost.Run (2);
		Assert.Equal (20f, sprite.transform.eulerAngles.z, 1);
		Near (new Vector3 (0.2f, 0.3f, 0.4f), crate.GetComponent<Rigidbody> ().angularVelocity);
		NoErrors ();
	}

	[Fact]
	public void GameExamplePokesTheBlockUnderTheMouse ()
	{
		Camera cam = Add<Camera> ("Main Camera", "MainCamera");
		Add<GameExample> ("game");
		GameObject block = Obj ("block", "Untagged", null, typeof (BoxCollider), typeof (UnrulyBlock));
		block.transform.position = new Vector3 (0, 0, 20);
		GameObject other = Obj ("other", "Untagged", null, typeof (BoxCollider), typeof (UnrulyBlock));
		other.transform.position = new Vector3 (30, 0, 20);
		// The camera stays at the origin facing +z, so a centre-screen ray runs along +z through
		// the block at z 20 and misses the one at x 30; only the block may move, by more than zero
		// and at most 2.
		EngineHost.MousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		EngineHost.Step ();
		float moved = Vector3.Distance (block.transform.position, new Vector3 (0, 0, 20));
		Assert.InRange (moved, 0.0001f, 2f);
		Near (new Vector3 (30, 0, 20), other.transform.position);
		NoErrors ();
	}

	[Fact]
	public void ShortLivedEffectsSoundAndGo ()
	{
		var clip = new AudioClip ();
		GameObject boom = Obj ("boom", "Untagged", null, typeof (AudioSource));
		boom.AddComponent<explosionSound> ().explo = clip;
		GameObject frost = Obj ("frost", "Untagged", null, typeof (AudioSource));
		frost.AddComponent<frostExploScript> ().clip = clip;
		selfdestroy spark = Add<selfdestroy> ("spark");
		// Checks fall at 0.45, 0.55, 0.95, 1.05 and 1.65 s in total, so the spark must vanish in
		// 0.45–0.55 s, boom in 0.95–1.05 s and frost in 1.05–1.65 s, each sound having played once
		// by the first check.
		EngineHost.Run (0.45f);
		Assert.Equal (clip, Assert.Single (EngineHost.OneShots (boom.GetComponent<AudioSource> ())));
		Assert.Equal (clip, Assert.Single (EngineHost.OneShots (frost.GetComponent<AudioSource> ())));
		Assert.True (spark != null);
		EngineHost.Run (0.1f);
		Assert.True (spark == null);
		EngineHost.Run (0.4f);
		Assert.True (boom != null);
		EngineHost.Run (0.1f);
		Assert.True (boom == null);
		Assert.True (frost != null);
		EngineHost.Run (0.6f);
		Assert.True (frost == null);
		NoErrors ();
	}

	[Fact]
	public void DestroyOnEntryDestroysWhatFallsOnIt ()
	{
		GameObject pit = Obj ("pit", "Untagged", null, typeof (BoxCollider), typeof (destroyOnWEjscie));
		pit.GetComponent<BoxCollider> ().size = new Vector3 (10, 1, 10);
		// Starting 2 above the pit with gravity on, the rock must fall into the pit's box and be
		// destroyed within a second, while the pit remains.
		GameObject rock = Obj ("rock", "Untagged", null, typeof (SphereCollider), typeof (Rigidbody));
		rock.transform.position = new Vector3 (0, 2, 0);
		EngineHost.Run (1);
		Assert.True (rock == null);
		Assert.True (pit != null);
		NoErrors ();
	}

	[Fact]
	public void RotatorsPlaceTheirParticlesByTheColliderRadius ()
	{
		GameObject ring = Obj ("ring", "Untagged", null, typeof (SphereCollider));
		ring.GetComponent<SphereCollider> ().radius = 4;
		rotateObject rot = ring.AddComponent<rotateObject> ();
		// The tuple gives the rotator four child objects; after one second ps4 is expected at (0,
		// 0, -4), the collider radius behind the centre, and the ring turned 30° about y.
		rot.col = ring.GetComponent<SphereCollider> ();
		(rot.ps1, rot.ps2, rot.ps3, rot.ps4) = (Obj ("p1", "Untagged", ring.transform), Obj ("p2", "Untagged", ring.transform), Obj ("p3", "Untagged", ring.transform), Obj ("p4", "Untagged", ring.transform));
		GameObject buff = Obj ("buff", "Untagged", null, typeof (SphereCollider));
		SphereCollider pulse = buff.GetComponent<SphereCollider> ();
		pulse.radius = 0.3f;
		rotateObject1 rot1 = buff.AddComponent<rotateObject1> ();
		rot1.col = pulse;
		(rot1.ps1, rot1.ps2, rot1.ps3, rot1.ps4) = (Obj ("q1", "Untagged", buff.transform), Obj ("q2", "Untagged", buff.transform), Obj ("q3", "Untagged", buff.transform), Obj ("q4", "Untagged", buff.transform));
		EngineHost.Run (1);
		Near (new Vector3 (0, 0, -4), rot.ps4.transform.localPosition);
		Assert.Equal (30f, ring.transform.eulerAngles.y, 1);
		// max starts at 0 and min at 1, outside the expected ranges, so the samples set both; 120
		// frames must show the pulse peaking in 0.48–0.5 and bottoming out in 0.3–0.32.
		float max = 0, min = 1;
		for (int i = 0; i < 120; i++) { EngineHost.Step (); max = Mathf.Max (max, pulse.radius); min = Mathf.Min (min, pulse.radius); }
		Assert.InRange (max, 0.48f, 0.5f);
		Assert.InRange (min, 0.3f, 0.32f);
		Near (new Vector3 (pulse.radius, 0, 0), rot1.ps1.transform.localPosition);
		NoErrors ();
	}

	[Fact]
	public void WorldHelpersShowCountColourAndMeasure ()
	{
		GameObject hidden = Obj ("hidden", "Untagged", null, typeof (MeshRenderer), typeof (SphereCollider), typeof (isVisibleScript));
		hidden.GetComponent<SphereCollider> ().isTrigger = true;
		GameObject wallA = Obj ("wallA", "visibleWall", null, typeof (BoxCollider));
		wallA.transform.position = new Vector3 (20, 0, 0);
		GameObject wallB = Obj ("wallB", "visibleWall", null, typeof (BoxCollider));
		wallB.transform.position = new Vector3 (-20, 0, 0);
		// Between checks only the walls move: none at the object, then one, then both; the
		// renderer is expected on only once both visibleWall objects sit on it.
		EngineHost.Step (3);
		Assert.False (hidden.GetComponent<MeshRenderer> ().enabled);
		wallA.transform.position = Vector3.zero;
		EngineHost.Step (3);
		Assert.False (hidden.GetComponent<MeshRenderer> ().enabled);
		wallB.transform.position = Vector3.zero;
		EngineHost.Step (3);
		Assert.True (hidden.GetComponent<MeshRenderer> ().enabled);

		GameObject forest = Obj ("forest");
		Obj ("oak", "Untagged", forest.transform);
		Obj ("pine", "Untagged", forest.transform);
		// counttrees must report 3 for a forest with two children, so the forest itself is among
		// the counted transforms.
		counttrees trees = forest.AddComponent<counttrees> ();

		var rec1 = new GameObject ("a", typeof (RectTransform));
		var rec2 = new GameObject ("b", typeof (RectTransform));
		// The two rects lie 3 and 4 apart on x and y, so the distance kept in the static dist must
		// be 5.
		rec2.transform.position = new Vector3 (3, 4, 0);
		var canvas = new GameObject ("canvas");
		canvas.SetActive (false);
		CanvasloadButtonScript measure = canvas.AddComponent<CanvasloadButtonScript> ();
		(measure.rec1, measure.rec2) = ((RectTransform)rec1.transform, (RectTransform)rec2.transform);
		canvas.SetActive (true);
		EngineHost.Step ();
		Assert.Equal (3, trees.trees.Length);
		Assert.Equal (5f, CanvasloadButtonScript.dist, 3);
		NoErrors ();
	}

	[Fact]
	public void ColorsGiveTheSlowedEnemyItsColours ()
	{
		colors palette = Add<colors> ("Terrain", "terrain");
		palette.color1 = Color.white;
		palette.color2 = Color.blue;
		var enemy = new GameObject ("enemy");
		enemy.SetActive (false);
		foreach (System.Type t in new[] { typeof (NavMeshAgent), typeof (Animator), typeof (AudioSource) }) enemy.AddComponent (t);
		SkinnedMeshRenderer body = Obj ("body", "Untagged", enemy.transform, typeof (SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer> ();
		agent walker = enemy.AddComponent<agent> ();
		walker.points = new[] { Obj ("end").transform };
		walker.points[0].position = new Vector3 (0, 0, 50);
		walker.defSpeed = 5;
		// With bolted set the body must show color2, blue, within two frames and color1, white,
		// after ten more seconds.
		walker.bolted = true;
		enemy.SetActive (true);
		EngineHost.Step (2);
		Assert.Equal (Color.blue, body.material.color);
		EngineHost.Run (10);
		Assert.Equal (Color.white, body.material.color);
		NoErrors ();
	}
}
