/*
 * Runs four purchasable special attacks: a fireball strike on every live enemy, a rocket salvo, a
 * cannon barrage and waves of bombers. UI buttons call the Buy methods, which spend g from the
 * gold component, raise a level from 0 to 9, and take damage and the next price from
 * BalanceScript. Buttons also call the specialAttack methods, which check a ready flag and either
 * fire at once or start cursor placement. Update then raycasts the cursor, handles Fire1 and
 * Fire2, advances any salvo flagged by a shoot field, and refills spent attacks over 40 seconds.
 * The fireball must be bought first, because that purchase unlocks buying rockets and cannon.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;


public class specialattack : MonoBehaviour
{
	/// <summary>
	/// Recharge gauges for the four attacks. Each fillAmount is set to 0 when its attack is spent
	/// and grows by Time.deltaTime / 40 per frame, so an empty gauge refills in 40 seconds. The
	/// recharge code in Update then snaps it to exactly 1.
	/// </summary>
	public Image buttonFireball;
	public Image buttonRockets;
	public Image buttonCanon;
	public Image buttonBomber;
	/// <summary>
	/// Ready flags, numbered differently from the attacks: canUse1 gates the fireball
	/// (specialAttack2), canUse2 the rockets (specialAttack1), canUse3 the cannon (specialAttack3)
	/// and canUse4 the bombers. Only the level-0 purchase or a finished 40-second recharge sets a
	/// flag to true.
	/// </summary>
	private bool canUse1 = false;
	private bool canUse2 = false;
	private bool canUse3 = false;
	private bool canUse4 = false;
	/// <summary>
	/// Camera used for the aiming raycast. It is separate from Camera.main, which Update queries
	/// only to find the AudioSource for the purchase sound.
	/// </summary>
	public Camera cameraMain;
	/// <summary>
	/// Each fireball use replaces this array with every object tagged "enemy", so its contents hold
	/// only the targets of the latest strike.
	/// </summary>
	public GameObject[] enemies;
	/// <summary>
	/// Marker prefab carried under the cursor while the rocket salvo is being placed. Its rotation
	/// is also used when the cannon's damage prefab is spawned.
	/// </summary>
	public GameObject specialAttackPrefab1;
	/// <summary>
	/// specialAttack3Ghost is the preview that follows the cursor while the cannon is being placed.
	/// specialAttackPrefab3 is spawned on release, and every selfDestroy in its hierarchy gets the
	/// current cannon damage.
	/// </summary>
	public GameObject specialAttack3Ghost;
	public GameObject specialAttackPrefab3;
	public GameObject middle;
	/// <summary>
	/// Placement follows two stages. inHand1 follows the raycast hit each frame. A Fire1 press pins
	/// it and moves the reference to inHand2, which Update then turns toward the cursor and
	/// stretches. Both are destroyed when Fire1 is released or Fire2 cancels.
	/// </summary>
	public GameObject inHand1;
	public GameObject inHand2;
	#region fireball
	public GameObject rocketPrefab;
	public GameObject fireballPrefab;
	/// <summary>
	/// Rocket muzzles: fire11 fires at tier 1, fire21 and fire22 at tier 2, and fire31 to fire34 at
	/// tier 3. fire34 is also the base point for fireballs, which spawn offset by (30, 50, 40) from
	/// it.
	/// </summary>
	public GameObject fire11;
	public GameObject fire21;
	public GameObject fire22;
	public GameObject fire31;
	public GameObject fire32;
	public GameObject fire33;
	public GameObject fire34;
	/// <summary>
	/// Visual shell spawned for each cannon shot. No damage is assigned to it in this class; cannon
	/// damage goes through the selfDestroy scripts of specialAttackPrefab3.
	/// </summary>
	public GameObject FakeCanonBall;
	/// <summary>
	/// source1 plays every cannon shot. source2 plays the purchase clip, and Update replaces it
	/// each frame with the AudioSource on the current Camera.main.
	/// </summary>
	public AudioSource source1;
	public AudioSource source2;
	public AudioClip fakeCanonShootClip;
	public AudioClip buyClip;
	/// <summary>
	/// Hidden in Start and shown by the first bomber purchase. Its position is where every bomber
	/// spawns.
	/// </summary>
	public GameObject bomberGeneratorPartivcle;
	public GameObject bomber;
	/// <summary>
	/// Start fills these with the level-1 damage values from BalanceScript. The damage actually
	/// handed to projectiles comes from the private damage fields below, which stay 0 until a level
	/// of that attack is bought.
	/// </summary>
	[HideInInspector]
	public float maxDamageFireball;
	[HideInInspector]
	public float maxDamageRockets;
	[HideInInspector]
	public float maxDamageCanonBall;
	[HideInInspector]
	public float maxDamageBomber;
	private float damageFireball;
	private float damageRockets;
	private float damageCanonBall;
	private float damageBomber;
	/// <summary>
	/// Start samples the ready and spent colours from Colors[0] and Colors[1]. Buttons switch
	/// between the two as attacks are spent and recharged.
	/// </summary>
	private Color ColorBasic;
	private Color ColorDark;

	#endregion
	#region text
	/// <summary>
	/// Each lvl label shows one slash per level bought, from "/" to "/////////". Each price label
	/// shows "-" followed by the next price, or "Max" after the ninth level.
	/// </summary>
	public Text lvl1;
	public Text lvl2;
	public Text lvl3;
	public Text lvl4;
	public Text price1;
	public Text price2;
	public Text price3;
	public Text price4;
	/// <summary>
	/// Set only by the first fireball purchase. BuyRockets and BuyCanon do nothing while these are
	/// false.
	/// </summary>
	private bool canBuy2 = false;
	private bool canBuy3 = false;

	#endregion
	#region screen lvl of tourett
	/// <summary>
	/// Tower models by index: 0 to 2 are the fireball tiers, 3 to 5 the rocket tiers and 6 to 8 the
	/// cannon tiers. Start deactivates indices 0 to 8, so the list needs at least nine entries, and
	/// a purchase at tier 1, 4 or 7 activates one model of the group and hides the other two.
	/// </summary>
	public List<GameObject> towers = new List<GameObject>();
	/// <summary>
	/// Levels bought for each attack, from 0 to 9. Each Buy method matches the current value to a
	/// branch and raises it by one, and at 9 a click changes nothing.
	/// </summary>
	private int FireBallI = 0;
	private int RocketLaucherI = 0;
	private int CanonI = 0;
	private int BomberI = 0;
	/// <summary>
	/// Bombers per wave. Each bomber level adds 2, so level n sends 2n bombers. For example, level
	/// 3 sends 6 bombers, one per second, and the wave takes about 6 seconds.
	/// </summary>
	private int howMuchBomber;
	#endregion
	#region priceList
	/// <summary>
	/// Sixteen rocket aim points, refreshed on each Fire1 release from named scene objects. The
	/// refresh assigns by index, so the list must already hold 16 entries in the Inspector.
	/// </summary>
	public List<Vector3> targets = new List<Vector3>();
	[HideInInspector]
	public int priceRadar = 20;
	[HideInInspector]
	public int priceRocketLaucher = 20;
	[HideInInspector]
	public int priceCanon = 20;
	[HideInInspector]
	public int priceBomber = 20;
	#endregion
	#region timers
	/// <summary>
	/// timer paces the rocket salvo, timer2 the cannon shots and timer3 the spacing between
	/// bombers. dist1 is the current length from the pinned rocket marker to the cursor.
	/// </summary>
	private float timer = 0.0f;
	private float dist1;
	private float timer2 = 0.0f;
	private float timer3 = 0.0f;
	/// <summary>
	/// Recharge clocks. Each runs only while its attack is spent and unlocked, and resets to 0 once
	/// it reaches 40 seconds.
	/// </summary>
	private float fireballTimer = 0;
	private float rocketTimer = 0;
	private float canonTimer = 0;
	private float bomberTimer = 0;
	#endregion
	#region listImage
	/// <summary>
	/// UI images whose colour marks readiness. Start samples indices 0 and 1, the first fireball
	/// purchase recolours 1 and 2, and indices 4 to 7 belong to fireball, rockets, cannon and
	/// bomber, so at least eight entries are needed.
	/// </summary>
	public List<Image> Colors = new List<Image>();
	#endregion 
	/// <summary>
	/// i counts rocket shots within a salvo. bombersLaunched counts bombers launched in the current wave.
	/// fireballsLaunched counts fireballs launched since the last fireball recharge.
	/// </summary>
	private int i = 0, bombersLaunched = 0, fireballsLaunched = 0;
	/// <summary>
	/// Holds the last successful raycast hit. When the ray misses, aiming and placement keep using
	/// this older point.
	/// </summary>
	private RaycastHit hitInfo = new RaycastHit();
	/// <summary>
	/// Tell which placement stage is active: isInHand1 while the object follows the cursor,
	/// isInHand2 after Fire1 pinned it.
	/// </summary>
	private bool isInHand1 = false;
	private bool isInHand2 = false;
	/// <summary>
	/// attack1 and attack3 mark that the rockets or the cannon are being placed. The shoot flags
	/// mark a salvo, barrage or bomber wave in progress, and Update calls its stepping method every
	/// frame while the flag is set.
	/// </summary>
	private bool attack1 = false;
	private bool attack3 = false;
	private bool shoot1 = false;
	private bool shoot3 = false;
	private bool shoot4 = false;
	public float dist2;
	/// <summary>
	/// 1 &lt;&lt; 19 is a layer mask with only bit 19 set, so the aiming ray can hit objects on
	/// layer 19 only, up to 9999 units away.
	/// </summary>
	private float range = 9999f;
	private int hitLayers = 1 << 19;
	/// <summary>
	/// rocketTier (1, 2 or 3) and canonTier are the rocket and cannon tiers. a is the 1-based index of the
	/// next cannon shot, from 1 to 16.
	/// </summary>
	private int rocketTier = 1;
	private int canonTier = 1;
	private int a = 1;
	/// <summary>
	/// Cannon muzzles: 0 to 3 fire at tier 1, 4 to 7 at tier 2 and 8 to 15 at tier 3, so the list
	/// needs 16 entries.
	/// </summary>
	public List<GameObject> fireCanonBall = new List<GameObject>();
	/// <summary>
	/// Idle spin in degrees per second, scaled by Time.deltaTime in Update.
	/// </summary>
	public float rotationSpeed = 54.0f;
	/// <summary>
	/// Stay false until level 0 of an attack is bought. This keeps a locked attack's gauge from
	/// filling and its ready flag from turning true.
	/// </summary>
	private bool canFireballTimerWork;
	private bool canRocketTimerWork;
	private bool canCanonTimerWork;
	private bool canBomberTimerWork;
	private BalanceScript balance;
	/// <summary>
	/// True while at most 25 tracked bombers exist. The bomber recharge cannot finish while it is
	/// false.
	/// </summary>
	private bool bomberLessThanX = true;
	/// <summary>
	/// Bombers spawned by generateBomber. Destroyed ones compare equal to null under Unity's
	/// overloaded ==, which is how Update finds and drops them.
	/// </summary>
	private List<GameObject> bombersOnMap = new List<GameObject>();


	/// <summary>
	/// Requires an object named "Terrain" carrying BalanceScript, because every price and damage
	/// value is read from it. Start seeds the level-1 prices and max damage, hides every tower and
	/// the bomber generator, and prepares the labels.
	/// </summary>
	void Start()
	{
		balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();
		priceRadar = balance.fireballPriceLevel1;
		priceRocketLaucher = balance.rocketsPriceLevel1;
		priceCanon = balance.canonBallPriceLevel1;
		priceBomber = balance.bomberPriceLevel1;
		maxDamageFireball = balance.fireballDmGLevel1;
		maxDamageRockets = balance.rocketsDmGLevel1;
		maxDamageCanonBall = balance.canonBallDmgLevel1;
		maxDamageBomber = balance.bomberDmGLevel1;
		// All nine tower models start hidden. Only purchases make one per attack visible.
		towers[0].SetActive(false);
		towers[1].SetActive(false);
		towers[2].SetActive(false);
		towers[3].SetActive(false);
		towers[4].SetActive(false);
		towers[5].SetActive(false);
		towers[6].SetActive(false);
		towers[7].SetActive(false);
		towers[8].SetActive(false);
		bomberGeneratorPartivcle.SetActive(false);
		// Sampled before any purchase changes these images, so the ready and spent colours come
		// from their Inspector values.
		ColorBasic = Colors[0].color;
		ColorDark = Colors[1].color;
		lvl1.text = string.Empty;
		lvl2.text = string.Empty;
		lvl3.text = string.Empty;
		lvl4.text = string.Empty;
		// Price labels start with the level-1 prices and stay hidden until an enablePrice method
		// shows them.
		price1.text = "-" + priceRadar.ToString();
		price2.text = "-" + priceRocketLaucher.ToString();
		price3.text = "-" + priceCanon.ToString();
		price4.text = "-" + priceBomber.ToString();
		price1.enabled = false;
		price2.enabled = false;
		price3.enabled = false;
		price4.enabled = false;
	}


	/// <summary>
	/// All aiming, salvo sequencing and recharge run here once per frame, so no press or release
	/// of a button is missed or seen twice. Every timer is advanced by Time.deltaTime.
	/// </summary>
	void Update()
	{
		// Drops bombers that have been destroyed, so the count checked next reflects living
		// bombers.
		for (int i = 0; i < bombersOnMap.Count; i++)
		{
			if (bombersOnMap[i] == null)
			{
				bombersOnMap.Remove(bombersOnMap[i]);
			}
		}
		// Example: with 26 bombers still alive, bomberLessThanX becomes false. The bomber clock
		// keeps counting past 40, but canUse4 is not restored until the count falls to 25 or
		// fewer.
		if (bombersOnMap.Count <= 25)
		{
			bomberLessThanX = true;
		}
		else
		{
			bomberLessThanX = false;
		}
		// The buy sound source is looked up again every frame on whichever camera is currently
		// tagged main.
		if (Camera.main != null)
		{
			source2 = Camera.main.gameObject.GetComponent<AudioSource>();
		}
		// Casts from the cursor against layer 19 only. On a hit, it stores the hit and moves the
		// first-stage placement object onto it.
		Ray ray = cameraMain.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, range, hitLayers))
		{
			hitInfo = hit;
			if (inHand1 != null)
			{
				inHand1.transform.position = hitInfo.point;
			}
		}
		#region Radar
		// The fireball towers spin all the time.
		towers[0].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
		towers[1].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
		towers[2].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
		#endregion
		#region RocketLaucher
		towers[6].transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
		towers[7].transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
		towers[8].transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
		#endregion
		#region armaments fonciers
		// Rocket towers spin only when no placement and no salvo is running. During placement they
		// look at the cursor in the first stage and at the pinned marker in the second; during a
		// salvo, fireRockets aims them.
		if (!attack1 && !shoot1)
		{
			towers[3].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
			towers[4].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
			towers[5].transform.Rotate(Vector3.down * Time.deltaTime * rotationSpeed);
		}
		else if (attack1 && isInHand1)
		{
			towers[3].transform.LookAt(hitInfo.point);
			towers[4].transform.LookAt(hitInfo.point);
			towers[5].transform.LookAt(hitInfo.point);
		}
		else if (attack1 && isInHand2)
		{
			towers[3].transform.LookAt(inHand2.transform.position);
			towers[4].transform.LookAt(inHand2.transform.position);
			towers[5].transform.LookAt(inHand2.transform.position);
		}

		#endregion
		#region Attack1
		// A Fire1 press while placing rockets pins the marker at the hit point and hands it to the
		// second stage. Pressing while placing the cannon does nothing here, because the cannon
		// acts only on release.
		if (Input.GetButtonDown("Fire1"))
		{
			if (attack1 == true)
			{
				if (inHand1 != null)
				{
					inHand1.transform.position = hitInfo.point;
					inHand2 = inHand1;
					isInHand1 = false;
					isInHand2 = true;
					inHand1 = null;
				}
			}
		}
		// On Fire1 release for rockets, the sixteen targets are re-read from the named scene
		// objects, placement ends, the salvo starts, and the rocket charge is spent.
		if (Input.GetButtonUp("Fire1"))
		{
			if (attack1 == true)

			{
				if (inHand2 != null)
				{
					// Each name must exist in the scene, because the result of Find is used
					// directly. Indices 0 to 3 are the tier-1 targets, 4 to 7 are added at tier 2,
					// and 8 to 15 at tier 3.
					targets[0] = GameObject.Find("level 1.1").transform.position; 
					targets[1] = GameObject.Find("level 1.2").transform.position;
					targets[2] = GameObject.Find("level 1.3").transform.position;
					targets[3] = GameObject.Find("level 1.4").transform.position;
					targets[4] = GameObject.Find("level 2.1").transform.position;
					targets[5] = GameObject.Find("level 2.2").transform.position;
					targets[6] = GameObject.Find("level 2.3").transform.position;
					targets[7] = GameObject.Find("level 2.4").transform.position;
					targets[8] = GameObject.Find("level 3.1.1").transform.position;
					targets[9] = GameObject.Find("level 3.1.2").transform.position;
					targets[10] = GameObject.Find("level 3.2.1").transform.position;
					targets[11] = GameObject.Find("level 3.2.2").transform.position;
					targets[12] = GameObject.Find("level 3.3.1").transform.position;
					targets[13] = GameObject.Find("level 3.3.2").transform.position;
					targets[14] = GameObject.Find("level 3.4.1").transform.position;
					targets[15] = GameObject.Find("level 3.4.2").transform.position;
				}
				isInHand2 = false;
				attack1 = false;
				shoot1 = true;
				Destroy(inHand2);
				canUse2 = false;
				// Spending the charge sets the gauge to 0 and the button to the dark colour. The
				// rocket clock in Update refills it over the next 40 seconds.
				buttonRockets.fillAmount = 0.0f;
				Colors[5].color = ColorDark;
				inHand2 = null;
			}
			#endregion

			#region Attack3
			// Cannon placement ends on release: the ghost is destroyed and the damage prefab is
			// spawned 0.1 units above the hit point.
			if (attack3 == true)
			{
				Destroy(inHand1);
				inHand1 = null;
				GameObject ball = Instantiate(specialAttackPrefab3, hitInfo.point + new Vector3(0,0.1f,0), specialAttackPrefab1.transform.rotation);
				// GetComponentsInChildren also returns a selfDestroy on the root, so every such
				// script in the spawned hierarchy gets the current cannon damage.
				selfDestroy[] self = ball.GetComponentsInChildren<selfDestroy>();
				foreach (var script in self)
				{
					script.atk = damageCanonBall;
				}
				inHand2 = inHand1;
				isInHand1 = false;
				inHand1 = null;           
				shoot3 = true;
				attack3 = false;
				canUse3 = false;
				buttonCanon.fillAmount = 0.0f;
				Colors[6].color = ColorDark;
			}
		}


		// The pinned rocket marker points at the cursor and stretches along z by distance / 10.
		// For example, at 25 units its z scale becomes 2.5. Under 10 units the scale is left as it
		// was.
		if (inHand2 != null)
		{
			inHand2.transform.LookAt(hitInfo.point);
			dist1 = Vector3.Distance(inHand2.transform.position, hitInfo.point);
			if (dist1 / 10 >= 1)
			{
				inHand2.transform.localScale = new Vector3(1, 1, dist1 / 10);
			}
		}
		// Releasing Fire2 cancels either placement. The canUse flags are not touched, so the
		// charge is kept, and a salvo already running keeps going because its shoot flag is not
		// cleared.
		if (Input.GetButtonUp("Fire2"))
		{
			Destroy(inHand1);
			Destroy(inHand2);
			inHand1 = null;
			inHand2 = null;
			isInHand1 = false;
			isInHand2 = false;
			attack1 = false;
			attack3 = false;
		}
		#endregion
		#region void boolean
		// Each stepping method fires at most one projectile per call and clears its own shoot flag
		// after the last one, so these calls repeat across frames until the sequence ends.
		if (shoot1)
		{
			fireRockets();
		}
		if (shoot3)
		{
			fireFakeCanonBalls();
		}
		if(shoot4)
		{
			generateBomber();
		}


		#endregion
		#region timer
		// At 60 frames per second the gauge gains about 0.00042 per frame, and 40 seconds of
		// frames bring it near 1. When the clock passes 40, the gauge is snapped to 1 and the
		// fireball is ready again.
		if (canUse1 == false && canFireballTimerWork == true)
		{
			fireballTimer += Time.deltaTime;
			buttonFireball.fillAmount = buttonFireball.fillAmount + Time.deltaTime / 40;
			if (fireballTimer >= 40)
			{
				// Resetting fireballsLaunched here means the next fireball use counts its launches from zero
				// again.
				fireballsLaunched = 0;
				canUse1 = true;
				Colors[4].color = ColorBasic;
				fireballTimer = 0.0f;
				buttonFireball.fillAmount = 1f;
			}
		}
		if (canUse2 == false && canRocketTimerWork == true)
		{
			rocketTimer += Time.deltaTime;
			buttonRockets.fillAmount = buttonRockets.fillAmount + Time.deltaTime / 40;
			if (rocketTimer >= 40)
			{
				Colors[5].color = ColorBasic;
				canUse2 = true;
				rocketTimer = 0.0f;
				buttonRockets.fillAmount = 1f;
			}
		}
		if (canUse3 == false && canCanonTimerWork == true)
		{
			canonTimer += Time.deltaTime;
			buttonCanon.fillAmount = buttonCanon.fillAmount + Time.deltaTime / 40;
			if (canonTimer >= 40)
			{
				Colors[6].color = ColorBasic;
				canUse3 = true;
				canonTimer = 0.0f;
				buttonCanon.fillAmount = 1f;
			}
		}
		// The bomber recharge needs both 40 seconds and no more than 25 living bombers, so the
		// gauge can sit full while canUse4 stays false.
		if (canUse4 == false && canBomberTimerWork == true)
		{
			bomberTimer += Time.deltaTime;
			buttonBomber.fillAmount = buttonBomber.fillAmount + Time.deltaTime / 40;
			if (bomberTimer >= 40 && bomberLessThanX == true)
			{
				Colors[7].color = ColorBasic;
				canUse4 = true;
				bomberTimer = 0.0f;
				buttonBomber.fillAmount = 1f;
			}
		}
		#endregion
	}
	#region world functions
	/// <summary>
	/// Entry point for the rocket salvo, gated by canUse2. It does nothing while another placement
	/// holds an object, and it spawns the marker at the last hit point.
	/// </summary>
	public void specialAttack1()
	{
		if (canUse2 == true && isInHand1 == false && isInHand2 == false)
		{
			inHand1 = Instantiate(specialAttackPrefab1, hitInfo.point, specialAttackPrefab1.transform.rotation);
			isInHand1 = true;
			attack1 = true;
		}
	}

	/// <summary>
	/// Plays one rocket salvo across several steps, choosing the pattern by rocketTier. Each
	/// shot turns the active tower toward its target and gives the rocket the current rocket
	/// damage. The salvo ends by resetting i and timer and clearing shoot1.
	/// </summary>
	private void fireRockets()
	{
		// Tier 1: four rockets from fire11 at targets 0 to 3, each 0.5 seconds after the previous
		// one, so a salvo takes about 2 seconds.
		if (rocketTier == 1)
		{
			timer += Time.deltaTime;
			#region 1
			if (timer >= 0.5 && i == 0)
			{
				towers[3].transform.LookAt(targets[0]);
				GameObject rocket = Instantiate(rocketPrefab, fire11.transform.position, fire11.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[0];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			else if (timer >= 0.5 && i == 1)
			{
				towers[3].transform.LookAt(targets[1]);
				GameObject rocket = Instantiate(rocketPrefab, fire11.transform.position, fire11.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[1];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			else if (timer >= 0.5 && i == 2)
			{
				towers[3].transform.LookAt(targets[2]);
				GameObject rocket = Instantiate(rocketPrefab, fire11.transform.position, fire11.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[2];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			else if (timer >= 0.5 && i == 3)
			{
				towers[3].transform.LookAt(targets[3]);
				GameObject rocket = Instantiate(rocketPrefab, fire11.transform.position, fire11.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[3];
				rocketdrive.damage = damageRockets;
				i = 0;
				timer = 0.0f;
				shoot1 = false;
			}
			#endregion
		}
		else if (rocketTier == 2)
		{
			// Tier 2 fires in pairs. The first rocket of a pair fires at 0.4 seconds without
			// resetting timer, and the second at 0.5 seconds, which resets it. fire21 covers
			// targets 0 to 3 and fire22 covers 4 to 7, giving 8 rockets in about 2 seconds. The
			// else-if chain allows only one rocket per frame.
			timer += Time.deltaTime;
			#region 1 & 5
			if (timer >= 0.4 && i == 0)
			{
				towers[4].transform.LookAt(targets[0]);
				GameObject rocket = Instantiate(rocketPrefab, fire21.transform.position, fire21.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[0];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 1)
			{
				towers[4].transform.LookAt(targets[4]);
				GameObject rocket = Instantiate(rocketPrefab, fire22.transform.position, fire22.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[4];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 2 & 6
			else if (timer >= 0.4 && i == 2)
			{
				towers[4].transform.LookAt(targets[1]);
				GameObject rocket = Instantiate(rocketPrefab, fire21.transform.position, fire21.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[1];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 3)
			{
				towers[4].transform.LookAt(targets[5]);
				GameObject rocket = Instantiate(rocketPrefab, fire22.transform.position, fire22.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[5];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 3 & 7
			else if (timer >= 0.4 && i == 4)
			{
				towers[4].transform.LookAt(targets[2]);
				GameObject rocket = Instantiate(rocketPrefab, fire21.transform.position, fire21.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[2];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 5)
			{
				towers[4].transform.LookAt(targets[6]);
				GameObject rocket = Instantiate(rocketPrefab, fire22.transform.position, fire22.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[6];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 4 & 8
			else if (timer >= 0.4 && i == 6)
			{
				towers[4].transform.LookAt(targets[3]);
				GameObject rocket = Instantiate(rocketPrefab, fire21.transform.position, fire21.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[3];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 7)
			{
				towers[4].transform.LookAt(targets[7]);
				GameObject rocket = Instantiate(rocketPrefab, fire22.transform.position, fire22.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[7];
				rocketdrive.damage = damageRockets;
				i = 0;
				timer = 0.0f;
				shoot1 = false;
			}
			#endregion
		}
		else if (rocketTier == 3)
		{
			// Tier 3 fires in groups of four at 0.4, 0.5, 0.6 and 0.7 seconds, and only the fourth
			// resets timer. Group k aims at targets k, 8 + 2k, 4 + k and 9 + 2k. For example,
			// group 0 hits 0, 8, 4 and 9. There are 16 rockets in about 2.8 seconds.
			timer += Time.deltaTime;
			#region 1, 5 & 9
			if (timer >= 0.4 && i == 0)
			{
				towers[5].transform.LookAt(targets[0]);
				GameObject rocket = Instantiate(rocketPrefab, fire31.transform.position, fire31.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[0];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 1)
			{
				towers[5].transform.LookAt(targets[8]);
				GameObject rocket = Instantiate(rocketPrefab, fire32.transform.position, fire32.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[8];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.6 && i == 2)
			{
				towers[5].transform.LookAt(targets[4]);
				GameObject rocket = Instantiate(rocketPrefab, fire33.transform.position, fire33.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[4];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.7 && i == 3)
			{
				towers[5].transform.LookAt(targets[9]);
				GameObject rocket = Instantiate(rocketPrefab, fire34.transform.position, fire34.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[9];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 2 6 & 10
			else if (timer >= 0.4 && i == 4)
			{
				towers[5].transform.LookAt(targets[1]);
				GameObject rocket = Instantiate(rocketPrefab, fire31.transform.position, fire31.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[1];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 5)
			{
				towers[5].transform.LookAt(targets[10]);
				GameObject rocket = Instantiate(rocketPrefab, fire32.transform.position, fire32.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[10];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.6 && i == 6)
			{
				towers[5].transform.LookAt(targets[5]);
				GameObject rocket = Instantiate(rocketPrefab, fire33.transform.position, fire33.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[5];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.7 && i == 7)
			{
				towers[5].transform.LookAt(targets[11]);
				GameObject rocket = Instantiate(rocketPrefab, fire34.transform.position, fire34.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[11];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 3 7 & 11
			else if (timer >= 0.4 && i == 8)
			{
				towers[5].transform.LookAt(targets[2]);
				GameObject rocket = Instantiate(rocketPrefab, fire31.transform.position, fire31.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[2];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 9)
			{
				towers[5].transform.LookAt(targets[12]);
				GameObject rocket = Instantiate(rocketPrefab, fire32.transform.position, fire32.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[12];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.6 && i == 10)
			{
				towers[5].transform.LookAt(targets[6]);
				GameObject rocket = Instantiate(rocketPrefab, fire33.transform.position, fire33.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[6];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.7 && i == 11)
			{
				towers[5].transform.LookAt(targets[13]);
				GameObject rocket = Instantiate(rocketPrefab, fire34.transform.position, fire34.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[13];
				rocketdrive.damage = damageRockets;
				i++;
				timer = 0.0f;
			}
			#endregion
			#region 4 8 & 12
			else if (timer >= 0.4 && i == 12)
			{
				towers[5].transform.LookAt(targets[3]);
				GameObject rocket = Instantiate(rocketPrefab, fire31.transform.position, fire31.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[3];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.5 && i == 13)
			{
				towers[5].transform.LookAt(targets[14]);
				GameObject rocket = Instantiate(rocketPrefab, fire32.transform.position, fire32.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[14];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.6 && i == 14)
			{
				towers[5].transform.LookAt(targets[7]);
				GameObject rocket = Instantiate(rocketPrefab, fire33.transform.position, fire33.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[7];
				rocketdrive.damage = damageRockets;
				i++;
			}
			else if (timer >= 0.7 && i == 15)
			{
				towers[5].transform.LookAt(targets[15]);
				GameObject rocket = Instantiate(rocketPrefab, fire34.transform.position, fire34.transform.rotation);
				rocketDrive rocketdrive = rocket.GetComponent<rocketDrive>();
				rocketdrive.enemy = targets[15];
				rocketdrive.damage = damageRockets;
				i = 0;
				timer = 0.0f;
				shoot1 = false;
			}
			#endregion
		}
	}

	/// <summary>
	/// Entry point for the fireball, gated by canUse1. It fires at once with no placement: one
	/// fireball per tagged enemy whose life is above 0.
	/// </summary>
	public void specialAttack2()
	{
		if (canUse1 == true)
		{
			if (enemies.Length != 0)
			{
				for (int i = 0; i == enemies.Length; i++)
				{
					enemies[i] = null;
				}
			}
			enemies = GameObject.FindGameObjectsWithTag("enemy");
			foreach (GameObject entity in enemies)
			{
				health hp = entity.GetComponent<health>();
				if (entity != null && hp.life > 0)
				{
					fireballsLaunched++;
					GameObject fireball = Instantiate(fireballPrefab, fire34.transform.position + new Vector3(30, 50, 40), fire34.transform.rotation);
					fireballDrive fireballdrive = fireball.GetComponent<fireballDrive>();
					fireballdrive.enemy = entity;
					fireballdrive.damage = damageFireball;
					// The integer overload of Random.Range excludes its upper bound, so each
					// fireball gets a speed from 25 to 34.
					fireballdrive.speed = UnityEngine.Random.Range(25, 35);
				}
			}
			// The charge is spent only if something was launched. For example, with no live
			// enemies the count stays 0 and canUse1 stays true, so the strike can be tried again.
			if (fireballsLaunched != 0)
			{
				canUse1 = false;
				Colors[4].color = ColorDark;
				buttonFireball.fillAmount = 0.0f;
			}
		}
	}
	/// <summary>
	/// Entry point for the cannon, gated by canUse3. The ghost spawns 1 unit above the hit point,
	/// but Update moves inHand1 onto the raw hit point on every frame the ray hits.
	/// </summary>
	public void specialAttack3()
	{
		if (canUse3 == true && isInHand1 == false && isInHand2 == false)
		{
			inHand1 = Instantiate(specialAttack3Ghost, hitInfo.point + new Vector3(0,1,0), specialAttack3Ghost.transform.rotation);
			isInHand1 = true;
			attack3 = true;
		}
	}
	/// <summary>
	/// Plays the cannon's 16 shots, one muzzle per shot, with a sound for each. The interval
	/// depends on canonTier. The count a restarts at 1 and shoot3 clears after shot 16.
	/// </summary>
	private void fireFakeCanonBalls()
	{
		// Tier 1: the first shot waits 0.25 seconds and the rest 0.2 seconds each, cycling muzzles
		// 0 to 3 four times. That makes 16 shots in about 3.25 seconds.
		if (canonTier == 1)
		{
			timer2 += Time.deltaTime;
			#region 1
			if (timer2 >= 0.25 && a == 1)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[0].transform.position, fireCanonBall[0].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 2)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[1].transform.position, fireCanonBall[1].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 3)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[2].transform.position, fireCanonBall[2].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 4)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[3].transform.position, fireCanonBall[3].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 5)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[0].transform.position, fireCanonBall[0].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 6)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[1].transform.position, fireCanonBall[1].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 7)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[2].transform.position, fireCanonBall[2].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 8)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[3].transform.position, fireCanonBall[3].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 9)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[0].transform.position, fireCanonBall[0].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 10)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[1].transform.position, fireCanonBall[1].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 11)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[2].transform.position, fireCanonBall[2].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 12)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[3].transform.position, fireCanonBall[3].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 13)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[0].transform.position, fireCanonBall[0].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 14)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[1].transform.position, fireCanonBall[1].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 15)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[2].transform.position, fireCanonBall[2].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.2 && a == 16)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[3].transform.position, fireCanonBall[3].transform.rotation);
				a = 1;
				timer2 = 0.0f;
				shoot3 = false;
			}
			#endregion
		}
		else if (canonTier == 2)
		{
			// Tier 2: every shot waits 0.15 seconds and cycles muzzles 4 to 7 four times. That
			// makes 16 shots in about 2.4 seconds.
			timer2 += Time.deltaTime;
			#region 1 & 5
			if (timer2 >= 0.15 && a == 1)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[4].transform.position, fireCanonBall[4].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 2)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[5].transform.position, fireCanonBall[5].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 3)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[6].transform.position, fireCanonBall[6].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 4)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[7].transform.position, fireCanonBall[7].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 5)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[4].transform.position, fireCanonBall[4].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 6)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[5].transform.position, fireCanonBall[5].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 7)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[6].transform.position, fireCanonBall[6].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 8)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[7].transform.position, fireCanonBall[7].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 9)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[4].transform.position, fireCanonBall[4].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 10)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[5].transform.position, fireCanonBall[5].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 11)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[6].transform.position, fireCanonBall[6].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 12)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[7].transform.position, fireCanonBall[7].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 13)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[4].transform.position, fireCanonBall[4].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 14)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[5].transform.position, fireCanonBall[5].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 15)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[6].transform.position, fireCanonBall[6].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.15 && a == 16)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[7].transform.position, fireCanonBall[7].transform.rotation);
				a = 1;
				timer2 = 0.0f;
				shoot3 = false;
			}
			#endregion
		}
		else if (canonTier == 3)
		{
			// Tier 3: every shot waits 0.1 seconds and cycles muzzles 8 to 15 twice. That makes 16
			// shots in about 1.6 seconds.
			timer2 += Time.deltaTime;
			#region 1 & 5
			if (timer2 >= 0.1 && a == 1)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[8].transform.position, fireCanonBall[8].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 2)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[9].transform.position, fireCanonBall[9].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 3)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[10].transform.position, fireCanonBall[10].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 4)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[11].transform.position, fireCanonBall[11].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 5)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[12].transform.position, fireCanonBall[12].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 6)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[13].transform.position, fireCanonBall[13].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 7)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[14].transform.position, fireCanonBall[14].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 8)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[15].transform.position, fireCanonBall[15].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 9)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[8].transform.position, fireCanonBall[8].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 10)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[9].transform.position, fireCanonBall[9].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 11)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[10].transform.position, fireCanonBall[10].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 12)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[11].transform.position, fireCanonBall[11].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 13)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[12].transform.position, fireCanonBall[12].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 14)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[13].transform.position, fireCanonBall[13].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 15)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[14].transform.position, fireCanonBall[14].transform.rotation);
				a++;
				timer2 = 0.0f;
			}
			else if (timer2 >= 0.1 && a == 16)
			{
				source1.PlayOneShot(fakeCanonShootClip);
				Instantiate(FakeCanonBall, fireCanonBall[15].transform.position, fireCanonBall[15].transform.rotation);
				a = 1;
				timer2 = 0.0f;
				shoot3 = false;
			}
			#endregion
		}
	}


	/// <summary>
	/// Entry point for bombers. It only starts the wave; generateBomber spends the charge on its
	/// first frame, so further clicks during the wave find canUse4 false.
	/// </summary>
	public void specialAttack4()
	{
		if (canUse4 == true)
		{
			shoot4 = true;
		}
	}

	/// <summary>
	/// Spawns one bomber per second until howMuchBomber have launched, then clears shoot4. For
	/// example, at level 2 four bombers appear about 1, 2, 3 and 4 seconds after the wave starts.
	/// </summary>
	private void generateBomber()
	{
		// bombersLaunched is 0 only before the first bomber of a wave, so the button is emptied once per wave
		// rather than once per bomber.
		if (bombersLaunched == 0)
		{
			Colors[7].color = ColorDark;
			canUse4 = false;
			buttonBomber.fillAmount = 0.0f;
		}
		timer3 += Time.deltaTime;
		if (timer3 >= 1f)
		{
			bombersLaunched++;
            // Each bomber is tracked so that Update can count living ones, and it receives the
            // bomber damage of the current level.
            GameObject bomber1 = Instantiate(bomber, bomberGeneratorPartivcle.transform.position, bomber.transform.rotation);
            bombersOnMap.Add(bomber1);
			bomberAgent bombeagent = bomber1.GetComponent<bomberAgent>();
			bombeagent.damage = damageBomber;
			timer3 = 0.0f;

			if (bombersLaunched == howMuchBomber)
			{
				bombersLaunched = 0;
				timer3 = 0.0f;
				shoot4 = false;
			}
		}
	}
	#endregion
	#region buy functions
	#region show price when hover an image
	/// <summary>
	/// Toggle the price labels, which Start hides. Their text is kept current by the Buy methods.
	/// </summary>
	public void enablePrice1()
	{
		price1.enabled = true;
	}
	public void enablePrice2()
	{
		price2.enabled = true;
	}
	public void enablePrice3()
	{
		price3.enabled = true;
	}
	public void enablePrice4()
	{
		price4.enabled = true;
	}
	public void disablePrice1()
	{
		price1.enabled = false;
	}
	public void disablePrice2()
	{
		price2.enabled = false;
	}
	public void disablePrice3()
	{
		price3.enabled = false;
	}
	public void disablePrice4()
	{
		price4.enabled = false;
	}
	#endregion
	#region buy when cliked on buy button
	/// <summary>
	/// Buys the next fireball level. The gold component is found by tag each call, and the branch
	/// matching FireBallI runs only if g covers the stored price. The chain runs from the highest
	/// level down, so one click raises one level at most. After k purchases the damage is level k
	/// from BalanceScript, and the stored price is what the next click pays.
	/// </summary>
	public void BuyRadar()
	{
		GameObject gold1 = GameObject.FindWithTag("gold");
		gold golds = gold1.GetComponent<gold>();
		if (FireBallI == 9)
		{
			FireBallI = 9;
		}
		else if (FireBallI == 8 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel9;
			damageFireball = balance.fireballDmGLevel9;
			lvl1.text = "/////////";
			price1.text = "Max";
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 7 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel8;
			damageFireball = balance.fireballDmGLevel8;
			lvl1.text = "////////";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 6 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel7;
			damageFireball = balance.fireballDmGLevel7;
			// The seventh level swaps in the third fireball tower model.
			towers[0].SetActive(false);
			towers[1].SetActive(false);
			towers[2].SetActive(true);
			lvl1.text = "///////";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 5 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel6;
			damageFireball = balance.fireballDmGLevel6;
			lvl1.text = "//////";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 4 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel5;
			damageFireball = balance.fireballDmGLevel5;
			lvl1.text = "/////";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 3 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel4;
			damageFireball = balance.fireballDmGLevel4;
			// The fourth level swaps in the second fireball tower model.
			towers[0].SetActive(false);
			towers[1].SetActive(true);
			towers[2].SetActive(false);
			lvl1.text = "////";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 2 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel3;
			damageFireball = balance.fireballDmGLevel3;
			lvl1.text = "///";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 1 && golds.g >= priceRadar)
		{
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel2;
			damageFireball = balance.fireballDmGLevel2;
			lvl1.text = "//";
			price1.text = "-" + priceRadar.ToString();
			source2.PlayOneShot(buyClip);
		}
		else if (FireBallI == 0 && golds.g >= priceRadar)
		{
			// The first purchase unlocks the fireball: it shows tower 0, marks the button ready,
			// starts the recharge clock, and sets canBuy2 and canBuy3 so rockets and cannon can be
			// bought.
			golds.g -= priceRadar;
			FireBallI++;
			priceRadar = balance.fireballPriceLevel1;
			damageFireball = balance.fireballDmGLevel1;
			towers[0].SetActive(true);
			towers[1].SetActive(false);
			towers[2].SetActive(false);
			Colors[4].color = ColorBasic;
			Colors[1].color = ColorBasic;
			Colors[2].color = ColorBasic;
			canUse1 = true;
			lvl1.text = "/";
			price1.text = "-" + priceRadar.ToString();
			canBuy2 = true;
			canBuy3 = true;
			canFireballTimerWork = true;
			source2.PlayOneShot(buyClip);
		}
	}
	/// <summary>
	/// Buys the next bomber level with the same descending branch chain as BuyRadar. Unlike rockets
	/// and cannon, it does not wait for the fireball. Every level adds two bombers per wave, so the
	/// ninth level sends 18.
	/// </summary>
	public void BuyBomber()
	{
		GameObject gold1 = GameObject.FindWithTag("gold");
		gold golds = gold1.GetComponent<gold>();
		if (BomberI == 9)
		{
			BomberI = 9;
		}
		else if (BomberI == 8 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel9;
			damageBomber = balance.bomberDmGLevel9;
			lvl4.text = "/////////";
			price4.text = "Max";
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 7 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel8;
			damageBomber = balance.bomberDmGLevel8;
			lvl4.text = "////////";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 6 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel7;
			damageBomber = balance.bomberDmGLevel7;
			lvl4.text = "///////";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 5 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel6;
			damageBomber = balance.bomberDmGLevel6;
			lvl4.text = "//////";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 4 && golds.g >= priceBomber )
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel5;
			damageBomber = balance.bomberDmGLevel5;
			lvl4.text = "/////";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 3 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel4;
			damageBomber = balance.bomberDmGLevel4;
			lvl4.text = "////";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 2 && golds.g >= priceBomber )
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel3;
			damageBomber = balance.bomberDmGLevel3;
			lvl4.text = "///";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 1 && golds.g >= priceBomber)
		{
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel2;
			damageBomber = balance.bomberDmGLevel2;
			lvl4.text = "//";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			source2.PlayOneShot(buyClip);
		}
		else if (BomberI == 0 && golds.g >= priceBomber)
		{
			// The first purchase shows the bomber generator, makes the attack ready at once and
			// starts its recharge clock.
			golds.g -= priceBomber;
			BomberI++;
			priceBomber = balance.bomberPriceLevel1;
			damageBomber = balance.bomberDmGLevel1;
			bomberGeneratorPartivcle.SetActive(true);
			Colors[7].color = ColorBasic;
			canUse4 = true;
			lvl4.text = "/";
			price4.text = "-" + priceBomber.ToString();
			howMuchBomber += 2;
			canBomberTimerWork = true;
			source2.PlayOneShot(buyClip);
		}
	}
	/// <summary>
	/// Buys the next rocket level, but only after the fireball has been unlocked. Levels 4 and 7
	/// move rocketTier to tiers 2 and 3, which changes the salvo pattern from 4 to 8 to 16 rockets.
	/// </summary>
	public void BuyRockets()
	{
		if (canBuy2 == true)
		{
			GameObject gold1 = GameObject.FindWithTag("gold");
			gold golds = gold1.GetComponent<gold>();
			
			if (RocketLaucherI == 9)
			{
				RocketLaucherI = 9;
			}
			else if (RocketLaucherI == 8 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel9;
				damageRockets = balance.rocketsDmGLevel9;
				lvl2.text = "/////////";
				price2.text = "Max";
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 7 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel8;
				damageRockets = balance.rocketsDmGLevel8;
				lvl2.text = "////////";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 6 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel7;
				damageRockets = balance.rocketsDmGLevel7;
				// Tier 3 shows the third rocket tower. From the next salvo on, fireRockets uses
				// the 16-rocket pattern.
				towers[3].SetActive(false);
				towers[4].SetActive(false);
				towers[5].SetActive(true);
				lvl2.text = "///////";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
				rocketTier = 3;
			}
			else if (RocketLaucherI == 5 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel6;
				damageRockets = balance.rocketsDmGLevel6;
				lvl2.text = "//////";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 4 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel5;
				damageRockets = balance.rocketsDmGLevel5;
				lvl2.text = "/////";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 3 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel4;
				damageRockets = balance.rocketsDmGLevel4;
				// Tier 2 shows the second rocket tower and switches to the 8-rocket pattern.
				towers[3].SetActive(false);
				towers[4].SetActive(true);
				towers[5].SetActive(false);
				lvl2.text = "////";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
				rocketTier = 2;
			}
			else if (RocketLaucherI == 2 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel3;
				damageRockets = balance.rocketsDmGLevel3;
				lvl2.text = "///";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 1 && golds.g >= priceRocketLaucher)
			{
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel2;
				damageRockets = balance.rocketsDmGLevel2;
				lvl2.text = "//";
				price2.text = "-" + priceRocketLaucher.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (RocketLaucherI == 0 && golds.g >= priceRocketLaucher)
			{
				// The first purchase shows tower 3, makes the salvo ready at once, and starts the
				// rocket recharge clock.
				golds.g -= priceRocketLaucher;
				RocketLaucherI++;
				priceRocketLaucher = balance.rocketsPriceLevel1;
				damageRockets = balance.rocketsDmGLevel1;
				towers[3].SetActive(true);
				towers[4].SetActive(false);
				towers[5].SetActive(false);
				Colors[5].color = ColorBasic;
				canUse2 = true;
				lvl2.text = "/";
				price2.text = "-" + priceRocketLaucher.ToString();
				rocketTier = 1;
				canRocketTimerWork = true;
				source2.PlayOneShot(buyClip);
			}
		}
	}
	/// <summary>
	/// Buys the next cannon level, but only after the fireball has been unlocked. Levels 4 and 7
	/// move canonTier to tiers 2 and 3, which shortens the shot interval and switches to other muzzles.
	/// </summary>
	public void BuyCanon()
	{
		if (canBuy3 == true)
		{
			GameObject gold1 = GameObject.FindWithTag("gold");
			gold golds = gold1.GetComponent<gold>();
			if (CanonI == 9)
			{
				CanonI = 9;
			}
			else if (CanonI == 8 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel9;
				damageCanonBall = balance.canonBallDmgLevel9;
				lvl3.text = "/////////";
				price3.text = "Max";
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 7 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel8;
				damageCanonBall = balance.canonBallDmgLevel8;
				lvl3.text = "////////";
				price3.text= "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 6 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel7;
				damageCanonBall = balance.canonBallDmgLevel7;
				// Tier 3 shows the third cannon tower. Later barrages use muzzles 8 to 15 with
				// 0.1-second spacing.
				towers[6].SetActive(false);
				towers[7].SetActive(false);
				towers[8].SetActive(true);
				lvl3.text = "///////";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
				canonTier = 3;
			}
			else if (CanonI == 5 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel6;
				damageCanonBall = balance.canonBallDmgLevel6;
				lvl3.text = "//////";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 4 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel5;
				damageCanonBall = balance.canonBallDmgLevel5;
				lvl3.text = "/////";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 3 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel4;
				damageCanonBall = balance.canonBallDmgLevel4;
				// Tier 2 shows the second cannon tower. Later barrages use muzzles 4 to 7 with
				// 0.15-second spacing.
				towers[6].SetActive(false);
				towers[7].SetActive(true);
				towers[8].SetActive(false);
				lvl3.text = "////";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
				canonTier = 2;
			}
			else if (CanonI == 2 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel3;
				damageCanonBall = balance.canonBallDmgLevel3;
				lvl3.text = "///";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 1 && golds.g >= priceCanon)
			{
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel2;
				damageCanonBall = balance.canonBallDmgLevel2;
				lvl3.text = "//";
				price3.text = "-" + priceCanon.ToString();
				source2.PlayOneShot(buyClip);
			}
			else if (CanonI == 0 && golds.g >= priceCanon)
			{
				// The first purchase shows tower 6, makes the cannon ready at once, and starts its
				// recharge clock.
				golds.g -= priceCanon;
				CanonI++;
				priceCanon = balance.canonBallPriceLevel1;
				damageCanonBall = balance.canonBallDmgLevel1;
				towers[6].SetActive(true);
				towers[7].SetActive(false);
				towers[8].SetActive(false);
				Colors[6].color = ColorBasic;
				canUse3 = true;
				lvl3.text = "/";
				price3.text = "-" + priceCanon.ToString();
				canonTier = 1;
				canCanonTimerWork = true;
				source2.PlayOneShot(buyClip);
			}
		}
	}
	#endregion
	#endregion
}
