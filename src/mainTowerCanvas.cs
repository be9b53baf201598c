/*
 * Runs the main tower's weapon panel. It switches between three turret objects and buys up to
 * eight level upgrades for each, paid from a gold component. Start reads level-1 prices and damage
 * numbers from a BalanceScript, writes damage and speed into each turret's script, and fills the
 * Text fields with localized strings from a languageScript. Update maps Q, W and E to the three
 * Choose methods while the StatesConfigure state is 2. Each Upgrade method rewrites the turret
 * script's stats, the cached copies, the stored price and the matching labels in one call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// For each weapon three pieces of state must move together: the buyLevel counter (1 to 9), the
/// price of the next upgrade, and the dmg/speed copies shown in the labels.
/// </summary>
public class mainTowerCanvas : MonoBehaviour {

	public Canvas HUDmt;
	/// <summary>
	/// Shown only while the minigun is selected; Start and the other two Choose methods hide it.
	/// </summary>
	public GameObject heatBar;
	/// <summary>
	/// Labels are grouped per weapon: name, level line with next price, damage, attack speed,
	/// selection marker and upgrade button text. Start and the Upgrade methods write every one of
	/// them, so any label left unwritten keeps its scene text.
	/// </summary>
	public Text machingun, minigun, laser, levelMachingun, levelMinigun, levelLaser, damageMachingun, damageMinigun, damageLaser, attackSpeedMachingun, attackSpeedMinigun, attackSpeedLaser, chooseMachingun, chooseMinigun, chooseLaser, upgradeMachingun, upgradeMinigun, upgradeLaser;
	/// <summary>
	/// After Start or any Choose call exactly one of these three objects is active; their
	/// components supply the cached scripts below.
	/// </summary>
	public GameObject machingunTurret, minigunTurret, laserTurret;
	/// <summary>
	/// Cached once in Start; the Upgrade methods write dmg and speed straight into these same
	/// component instances rather than fetching them again.
	/// </summary>
	private machinegun machingunScript;
	private minigun minigunScript;
	private laser laserScript;
	/// <summary>
	/// Source of every per-level damage and price number, read in Start and in each upgrade branch.
	/// </summary>
	private BalanceScript balance;
	/// <summary>
	/// Copies of the turret scripts' dmg and speed, refreshed right after each write and used only
	/// to build label text.
	/// </summary>
	private float dmgMachingun, dmgMinigun, dmgLaser, speedMachingun, speedMinigun, speedLaser;
	/// <summary>
	/// Levels run from 1 to 9 and each price holds what the next upgrade costs. Start replaces the
	/// 50, 100 and 200 initializers with balance level-1 prices, so those initial numbers only hold
	/// before Start runs.
	/// </summary>
	private int buyLevelMashingun = 1, buyLevelMinigun = 1, buyLevelLaser = 1, priceMachingun = 50, priceMinigun = 100, priceLaser = 200;

    /// <summary>
    /// Read by Update; hotkeys act only when its state field equals 2.
    /// </summary>
    private StatesConfigure state;

	// Use this for initialization
	void Start () {
		// Found by tag, while balance below is found by the object name Terrain; if either lookup
		// returns null the following GetComponent call throws and the rest of Start does not run.
		state = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>();

		// The machinegun starts selected, so the heat bar starts hidden, matching ChooseMashingun.
		heatBar.SetActive(false);
		balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();

		// Seeds the next-upgrade prices; the level-1 to level-2 purchase charges exactly these
		// values.
		priceMachingun = balance.muchingunMTPriceLevel1;
		priceMinigun = balance.minigunMTPriceLevel1;
		priceLaser = balance.plasmagunMTPriceLevel1;

		// The scripts must be fetched here, before the dmg and speed writes below use them.
		machingunScript = machingunTurret.GetComponent<machinegun>();
		minigunScript = minigunTurret.GetComponent<minigun>();
		laserScript = laserTurret.GetComponent<laser>();

		// dmg is the balance damage times a per-weapon factor, and speed is set to that same
		// factor. For example, a machinegun level-1 damage of 100 gives dmg 45 and speed 0.45.
		machingunScript.dmg = (float)(balance.muchingunMTDMGLevel1 * 0.45);
		machingunScript.speed = 0.45F;

		// The minigun factor starts at 0.25, and each upgrade lowers it by 0.025 down to 0.05 at
		// level 9.
		minigunScript.dmg = (float)(balance.minigunMTDMGLevel1 * 0.25);
		minigunScript.speed = 0.25F;

		// The laser uses 0.05 at level 1 and keeps it at every level, so only the balance damage
		// number changes its dmg on upgrade.
		laserScript.dmg = (float)(balance.plasmagunMTDMGLevel1 * 0.05);
		laserScript.speed = 0.05F;


		// Cached after the writes so the labels show the values the turret scripts actually hold.
		dmgMachingun = machingunScript.dmg;
		dmgMinigun = minigunScript.dmg;
		dmgLaser = laserScript.dmg;
		speedMachingun = machingunScript.speed;
		speedMinigun = minigunScript.speed;
		speedLaser = laserScript.speed;

		// Same active set, heat bar state and markers that ChooseMashingun produces, set directly
		// here.
		machingunTurret.SetActive (true);
		minigunTurret.SetActive (false);
		laserTurret.SetActive (false);

		// Each label line repeats the GameObject.Find lookup of the LanguageScript object; if it
		// is missing, the first of these lines throws.
		machingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().TowerHudMachineGunNameText;
		minigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().TowerHudMinigunNameText;
		laser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().TowerHudPlazmaGunNameText;
		// Overflow lets the long level line, padded with spaces before the price, run past the
		// label width instead of wrapping onto a second line.
		levelMachingun.horizontalOverflow = HorizontalWrapMode.Overflow;
		levelMinigun.horizontalOverflow = HorizontalWrapMode.Overflow;
		levelLaser.horizontalOverflow = HorizontalWrapMode.Overflow;
		// Level line format: localized level text, space padding, then "LvlUp: -" and the next
		// upgrade's cost. For example, a level-1 price of 50 ends the line with "LvlUp: -50".
		levelMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsLevel1Text + "          LvlUp: -" + balance.muchingunMTPriceLevel1.ToString();
		levelMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsLevel1Text + "          LvlUp: -" + balance.minigunMTPriceLevel1.ToString();
		levelLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsLevel1Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel1.ToString();
		damageMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsDamageText + dmgMachingun.ToString();
		damageMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsDamageText + dmgMinigun.ToString();
		damageLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsDamageText + dmgLaser.ToString();
		attackSpeedMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsAttackSpeedText + speedMachingun.ToString();
		attackSpeedMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsAttackSpeedText + speedMinigun.ToString();
		attackSpeedLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsAttackSpeedText + speedLaser.ToString();
		// The machinegun gets the chosen text and the other two get the choose text, matching the
		// turret activated above.
		chooseMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChoosenText;
		chooseMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		chooseLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		// Button text is the price with a leading minus, for example "-100" for a price of 100.
		upgradeMachingun.text = "-" + priceMachingun;
		upgradeMinigun.text = "-" + priceMinigun;
		upgradeLaser.text = "-" + priceLaser;
	}

	/// <summary>
	/// Polled every frame. If several keys go down in the same frame, the Choose calls run in Q, W,
	/// E order and the last one decides the active turret; Q and E together leave the laser
	/// selected.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.Q) && state.state == 2) {
			ChooseMashingun();
		}
		if (Input.GetKeyDown (KeyCode.W) && state.state == 2) {
			ChooseMinigun();	
		}
		if (Input.GetKeyDown (KeyCode.E) && state.state == 2) {
			ChooseLaser();
		}
	}

	/// <summary>
	/// Activates only the machinegun turret, hides the heat bar and moves the chosen marker to the
	/// machinegun label. Choosing never touches levels, prices or gold, so upgrades bought earlier
	/// remain on each turret's script.
	/// </summary>
	public void ChooseMashingun(){
		heatBar.SetActive (false);
		machingunTurret.SetActive (true);
		minigunTurret.SetActive (false);
		laserTurret.SetActive (false);
		chooseMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChoosenText;
		chooseMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		chooseLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
	}

	/// <summary>
	/// The only choice that shows the heat bar; otherwise it does for the minigun what
	/// ChooseMashingun does for the machinegun.
	/// </summary>
	public void ChooseMinigun(){
		heatBar.SetActive (true);
		machingunTurret.SetActive (false);
		minigunTurret.SetActive (true);
		laserTurret.SetActive (false);		
		chooseMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		chooseMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChoosenText;
		chooseLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
	}

	/// <summary>
	/// Laser choice: heat bar hidden, only laserTurret active, chosen marker on the laser label.
	/// </summary>
	public void ChooseLaser(){
		heatBar.SetActive (false);
		machingunTurret.SetActive (false);
		minigunTurret.SetActive (false);
		laserTurret.SetActive (true);
		chooseMachingun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		chooseMinigun.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChooseText;
		chooseLaser.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().GunsChoosenText;
	}

	/// <summary>
	/// Buys one machinegun level per call when gold covers priceMachingun. The else-if chain
	/// matches the current level, so raising the level inside one branch cannot fall into the next
	/// branch in the same call. If gold is short or the level is already 9, nothing changes. Each
	/// branch charges the stored price, sets stats from the new level's balance damage, then stores
	/// the new level's price for the next purchase.
	/// </summary>
	public void UpgradeMachingun()
	{
				// Gold is looked up by tag on every call; if no object has the tag, the
				// GetComponent call throws.
				GameObject go = GameObject.FindWithTag("gold");
				gold monetka = go.GetComponent<gold>();

				// At the cap this branch only reassigns 9: nothing is charged and the labels keep
				// showing the level-9 text and Max.
				if (buyLevelMashingun == 9) {
						buyLevelMashingun = 9;
			
				} else if (buyLevelMashingun == 8 && monetka.g >= priceMachingun) {
						// Going from 8 to 9 charges the price stored when level 8 was reached,
						// which is muchingunMTPriceLevel8.
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// At level 9 the factor is 0.05, so dmg is one twentieth of the level-9
						// balance damage; machinegun factors fall by 0.05 per level from 0.45.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel9 * 0.05);
						machingunScript.speed = 0.05F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						// The level-9 price is stored, but the capped branch above means no later
						// call charges it.
						priceMachingun = balance.muchingunMTPriceLevel9;
						// The final level line carries no LvlUp price, and the button text becomes
						// Max.
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel9Text;
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "Max";
			
				} else if (buyLevelMashingun == 7 && monetka.g >= priceMachingun) {
						// Example: at level 7 with gold 300 and priceMachingun 120, gold drops to
						// 180, the level becomes 8 and the price becomes the level-8 balance
						// price.
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 8 uses factor 0.1; a balance damage of 200 would give dmg 20 and
						// speed 0.1.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel8 * 0.1);
						machingunScript.speed = 0.1F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel8;
						// The label reads the price from balance directly; it is the same number
						// just stored in priceMachingun.
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel8Text + "          LvlUp: -" + balance.muchingunMTPriceLevel8.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 6 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 7 uses factor 0.15 on the level-7 balance damage.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel7 * 0.15);
						machingunScript.speed = 0.15F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel7;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel7Text + "          LvlUp: -" + balance.muchingunMTPriceLevel7.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 5 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 6 uses factor 0.2.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel6 * 0.2);
						machingunScript.speed = 0.2F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel6;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel6Text + "          LvlUp: -" + balance.muchingunMTPriceLevel6.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 4 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 5 uses factor 0.25.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel5 * 0.25);
						machingunScript.speed = 0.25F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel5;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel5Text + "          LvlUp: -" + balance.muchingunMTPriceLevel5.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 3 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 4 uses factor 0.3.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel4 * 0.3);
						machingunScript.speed = 0.3F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel4;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel4Text + "          LvlUp: -" + balance.muchingunMTPriceLevel4.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 2 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// Level 3 uses factor 0.35.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel3 * 0.35);
						machingunScript.speed = 0.35F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel3;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel3Text + "          LvlUp: -" + balance.muchingunMTPriceLevel3.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				} else if (buyLevelMashingun == 1 && monetka.g >= priceMachingun) {
						monetka.g -= priceMachingun;
						buyLevelMashingun ++;
			
						// First upgrade: factor 0.4 on the level-2 damage, and the stored price
						// moves from the level-1 to the level-2 balance price.
						machingunScript.dmg = (float)(balance.muchingunMTDMGLevel2 * 0.4);
						machingunScript.speed = 0.4F;
						dmgMachingun = machingunScript.dmg;
						speedMachingun = machingunScript.speed;			                      			
						priceMachingun = balance.muchingunMTPriceLevel2;
						levelMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel2Text + "          LvlUp: -" + balance.muchingunMTPriceLevel2.ToString ();
						damageMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMachingun.ToString ();
						attackSpeedMachingun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMachingun.ToString ();
						upgradeMachingun.text = "-" + priceMachingun;
			
				}
		
	}
		
	/// <summary>
	/// Same purchase chain as UpgradeMachingun, using the minigun's own counter, price, script and
	/// balance fields. Its factor steps down by 0.025 per level instead of 0.05, so speed falls
	/// from 0.25 to 0.05 over eight upgrades.
	/// </summary>
	public void UpgradeMinigun()
	{
		GameObject go = GameObject.FindWithTag("gold");
		gold monetka = go.GetComponent<gold>();

		// Capped at 9: no gold is taken and nothing else changes.
		if (buyLevelMinigun == 9) {
			buyLevelMinigun = 9;
			
		} else if (buyLevelMinigun == 8 && monetka.g >= priceMinigun) {
			// Charges the price stored by the level 7 to 8 purchase, which is
			// minigunMTPriceLevel8.
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Reaching level 9 multiplies the level-9 balance damage by 0.05.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel9 * 0.05);
			minigunScript.speed = 0.05F;		
			// Stored for completeness of the pattern; the capped branch means this price is never
			// charged.
			priceMinigun = balance.minigunMTPriceLevel9;
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;
			// The level-9 line omits the price, and the button reads Max.
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel9Text;
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();			
			upgradeMinigun.text = "Max";
			
		} else if (buyLevelMinigun == 7 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 8 uses factor 0.075; a balance damage of 400 would give dmg 30.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel8 * 0.075);
			minigunScript.speed = 0.075F;		
			priceMinigun = balance.minigunMTPriceLevel8;
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel8Text + "          LvlUp: -" + balance.minigunMTPriceLevel8.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 6 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 7 uses factor 0.1.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel7 * 0.1);
			minigunScript.speed = 0.1F;		
			priceMinigun = balance.minigunMTPriceLevel7;
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;		
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel7Text + "          LvlUp: -" + balance.minigunMTPriceLevel7.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 5 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 6 uses factor 0.125.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel6 * 0.125);
			minigunScript.speed = 0.125F;		
			priceMinigun = balance.minigunMTPriceLevel6;
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;			
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel6Text + "          LvlUp: -" + balance.minigunMTPriceLevel6.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 4 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 5 uses factor 0.15.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel5 * 0.15);
			minigunScript.speed = 0.15F;		
			priceMinigun = balance.minigunMTPriceLevel5;
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel5Text + "          LvlUp: -" + balance.minigunMTPriceLevel5.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 3 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 4 uses factor 0.175. Here the price is stored after the cached copies, unlike
			// the branches above; the order has no effect on the result.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel4 * 0.175);
			minigunScript.speed = 0.175F;	
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;		
			priceMinigun = balance.minigunMTPriceLevel4;
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel4Text + "          LvlUp: -" + balance.minigunMTPriceLevel4.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 2 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// Level 3 uses factor 0.2.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel3 * 0.2);
			minigunScript.speed = 0.2F;		
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;			
			priceMinigun = balance.minigunMTPriceLevel3;
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel3Text + "          LvlUp: -" + balance.minigunMTPriceLevel3.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		} else if (buyLevelMinigun == 1 && monetka.g >= priceMinigun) {
			monetka.g -= priceMinigun;
			buyLevelMinigun ++;
			
			// First minigun upgrade: factor 0.225 on the level-2 balance damage.
			minigunScript.dmg = (float)(balance.minigunMTDMGLevel2 * 0.225);
			minigunScript.speed = 0.225F;		
			dmgMinigun = minigunScript.dmg;
			speedMinigun = minigunScript.speed;			
			priceMinigun = balance.minigunMTPriceLevel2;
			levelMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel2Text + "          LvlUp: -" + balance.minigunMTPriceLevel2.ToString ();
			damageMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgMinigun.ToString ();
			attackSpeedMinigun.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedMinigun.ToString ();
			upgradeMinigun.text = "-" + priceMinigun;
			
		}
		
	}

	/// <summary>
	/// Same chain for the laser, but every level keeps factor 0.05 and speed 0.05. Each upgrade
	/// therefore changes dmg only through the next plasmagun balance damage number; for example, a
	/// level-3 damage of 400 gives dmg 20.
	/// </summary>
	public void UpgradeLaser()
	{
		GameObject go = GameObject.FindWithTag("gold");
		gold monetka = go.GetComponent<gold>();

		// Capped at 9: no charge and no changes.
		if (buyLevelLaser == 9) {
			buyLevelLaser = 9;
			
		} else if (buyLevelLaser == 8 && monetka.g >= priceLaser) {
			// Level 8 to 9 charges the price stored at the previous purchase,
			// plasmagunMTPriceLevel8.
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel9 * 0.05);
			// Every laser branch assigns 0.05 again, so the attack speed label keeps the value
			// Start wrote.
			laserScript.speed = 0.05F;
			// The capped branch never charges this level-9 price.
			priceLaser = balance.plasmagunMTPriceLevel9;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;
			// The level-9 line has no LvlUp price, and the button becomes Max.
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel9Text;
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "Max";
			
		} else if (buyLevelLaser == 7 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 8 dmg is a twentieth of plasmagunMTDMGLevel8.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel8 * 0.05);
			laserScript.speed = 0.05F;
			priceLaser = balance.plasmagunMTPriceLevel8;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;			
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel8Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel8.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			// Calling ToString gives the same text as the plain string-plus-int concatenation used
			// in the other Upgrade methods.
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 6 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 7 dmg is a twentieth of plasmagunMTDMGLevel7.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel7 * 0.05);
			laserScript.speed = 0.05F;
			priceLaser = balance.plasmagunMTPriceLevel7;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;		
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel7Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel7.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 5 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 6 dmg is a twentieth of plasmagunMTDMGLevel6.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel6 * 0.05);
			laserScript.speed = 0.05F;
			priceLaser = balance.plasmagunMTPriceLevel6;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;		
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel6Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel6.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 4 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 5 dmg is a twentieth of plasmagunMTDMGLevel5.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel5 * 0.05);
			laserScript.speed = 0.05F;
			priceLaser = balance.plasmagunMTPriceLevel5;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;	
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel5Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel5.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 3 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 4 dmg is a twentieth of plasmagunMTDMGLevel4.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel4 * 0.05);
			laserScript.speed = 0.05F;			
			priceLaser = balance.plasmagunMTPriceLevel4;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;	
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel4Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel4.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 2 && monetka.g >= priceLaser) {
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 3 dmg is a twentieth of plasmagunMTDMGLevel3.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel3 * 0.05);
			laserScript.speed = 0.05F;			
			priceLaser = balance.plasmagunMTPriceLevel3;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;	
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel3Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel3.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		} else if (buyLevelLaser == 1 && monetka.g >= priceLaser) {
			// First laser purchase: charges the level-1 price seeded in Start, then stores
			// plasmagunMTPriceLevel2 for the next one.
			monetka.g -= priceLaser;
			buyLevelLaser ++;
			
			// Level 2 dmg is a twentieth of plasmagunMTDMGLevel2; speed stays at 0.05.
			laserScript.dmg = (float)(balance.plasmagunMTDMGLevel2 * 0.05);
			laserScript.speed = 0.05F;			
			priceLaser = balance.plasmagunMTPriceLevel2;
			dmgLaser = laserScript.dmg;
			speedLaser = laserScript.speed;	
			levelLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsLevel2Text + "          LvlUp: -" + balance.plasmagunMTPriceLevel2.ToString ();
			damageLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsDamageText + dmgLaser.ToString ();
			attackSpeedLaser.text = GameObject.Find ("LanguageScript").GetComponent<languageScript> ().GunsAttackSpeedText + speedLaser.ToString ();
			upgradeLaser.text = "-" + priceLaser.ToString();
			
		}
		
	}
}
