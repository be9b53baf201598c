/*
 * A MonoBehaviour that only stores numbers: for each turret kind, nine prices and nine damage or
 * effect values, one for each level. It also holds a single tower price, a single canon price and
 * damage value, and nine health values and nine prices for the main base. There are no methods, so
 * nothing here reads, checks or changes these values. Another component has to reference an
 * instance and read the fields it needs. Each level is its own named field rather than an array
 * element, so any code that picks a level must choose the matching field by name.
 */
using UnityEngine;

/// <summary>
/// Every field is public, so Unity serializes it even though HideInInspector hides it from the
/// Inspector. Once a scene or prefab instance has saved a value, that saved value replaces the
/// initializer written here when the object loads. Editing a default below may therefore not change
/// objects that already exist, and the Inspector will not show the difference.
/// </summary>
public class BalanceScript : MonoBehaviour {
    /*------------TOWER----------*/
    [HideInInspector]
    [Header("Tower")]
    public int towerPrice = 10;
	/*------------TOWER----------*/

	/*------------MuchinegunTurret----------*/
	[HideInInspector]
	[Header("Muchinegun")]
	public int redMinigunPriceLevel1 = 20;
	/// <summary>
	/// Red minigun prices climb by uneven steps: 20, 30, 50, then up by 50 per level to 250, then
	/// 350 and 500. The gaps between levels 1 and 9 are therefore 10, 20, 50, 50, 50, 50, 100 and
	/// 150. Several later price ladders repeat these exact gaps from a higher starting price.
	/// </summary>
	[HideInInspector]
	public int redMinigunPriceLevel2 = 30;
	[HideInInspector]
	public int redMinigunPriceLevel3 = 50;
	[HideInInspector]
	public int redMinigunPriceLevel4 = 100;
	[HideInInspector]
	public int redMinigunPriceLevel5 = 150;
	[HideInInspector]
	public int redMinigunPriceLevel6 = 200;
	[HideInInspector]
	public int redMinigunPriceLevel7 = 250;
	[HideInInspector]
	public int redMinigunPriceLevel8 = 350;
	[HideInInspector]
	public int redMinigunPriceLevel9 = 500;

	/// <summary>
	/// Red minigun damage per second rises by 5 per level from 50 to 90, so level n equals 45 + 5n.
	/// For example, level 4 gives 45 + 20 = 65.
	/// </summary>
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel1 = 50;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel2 = 55;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel3 = 60;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel4 = 65;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel5 = 70;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel6 = 75;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel7 = 80;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel8 = 85;
	[HideInInspector]
	public float redMiniGunDMGPerSecLevel9 = 90;
	/*------------MuchinegunTurret----------*/
	
	
	/*------------MachineGunTurret----------*/
	[HideInInspector]
	[Header("Minigun")]
	public int greenMinigunPriceLevel1 = 30;
	/// <summary>
	/// These fields sit under the Minigun header, although the block comment reads
	/// MachineGunTurret. Each green price is the red price at the same level plus 10: level 1 is 30
	/// against 20, and level 9 is 510 against 500.
	/// </summary>
	[HideInInspector]
	public int greenMinigunPriceLevel2 = 40;
	[HideInInspector]
	public int greenMinigunPriceLevel3 = 60;
	[HideInInspector]
	public int greenMinigunPriceLevel4 = 110;
	[HideInInspector]
	public int greenMinigunPriceLevel5 = 160;
	[HideInInspector]
	public int greenMinigunPriceLevel6 = 210;
	[HideInInspector]
	public int greenMinigunPriceLevel7 = 260;
	[HideInInspector]
	public int greenMinigunPriceLevel8 = 360;
	[HideInInspector]
	public int greenMinigunPriceLevel9 = 510;

	/// <summary>
	/// Green damage per second is the red value plus 10 at every level. It keeps the same step of
	/// 5, running from 60 to 100.
	/// </summary>
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel1 = 60;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel2 = 65;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel3 = 70;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel4 = 75;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel5 = 80;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel6 = 85;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel7 = 90;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel8 = 95;
	[HideInInspector]
	public float greenMiniGunDMGPerSecLevel9 = 100;
	/*------------MachineGunTurret----------*/

	/*------------Laser----------*/
	[HideInInspector]
	[Header("Laser")]
	public int laserPriceLevel1 = 50;
	/// <summary>
	/// Laser prices follow the red ladder plus 30 at every level. For example, level 5 is 150 + 30
	/// = 180 and level 9 is 530.
	/// </summary>
	[HideInInspector]
	public int laserPriceLevel2 = 60;
	[HideInInspector]
	public int laserPriceLevel3 = 80;
	[HideInInspector]
	public int laserPriceLevel4 = 130;
	[HideInInspector]
	public int laserPriceLevel5 = 180;
	[HideInInspector]
	public int laserPriceLevel6 = 230;
	[HideInInspector]
	public int laserPriceLevel7 = 280;
	[HideInInspector]
	public int laserPriceLevel8 = 380;
	[HideInInspector]
	public int laserPriceLevel9 = 530;
	
	/// <summary>
	/// Laser damage per second runs from 75 to 115 in steps of 5. That is the red value plus 25 at
	/// each level.
	/// </summary>
	[HideInInspector]
	public float laserDMGPerSecLevel1 = 75;
	[HideInInspector]
	public float laserDMGPerSecLevel2 = 80;
	[HideInInspector]
	public float laserDMGPerSecLevel3 = 85;
	[HideInInspector]
	public float laserDMGPerSecLevel4 = 90;
	[HideInInspector]
	public float laserDMGPerSecLevel5 = 95;
	[HideInInspector]
	public float laserDMGPerSecLevel6 = 100;
	[HideInInspector]
	public float laserDMGPerSecLevel7 = 105;
	[HideInInspector]
	public float laserDMGPerSecLevel8 = 110;
	[HideInInspector]
	public float laserDMGPerSecLevel9 = 115;
	/*------------Laser----------*/
	
	/*------------Venom----------*/
	[HideInInspector]
	[Header("Venom")]
	public int acidPriceLevel1 = 100;
	/// <summary>
	/// The acid-prefixed fields are the ones under the Venom header. Their prices are the red
	/// ladder plus 80, from 100 up to 580.
	/// </summary>
	[HideInInspector]
	public int acidPriceLevel2 = 110;
	[HideInInspector]
	public int acidPriceLevel3 = 130;
	[HideInInspector]
	public int acidPriceLevel4 = 180;
	[HideInInspector]
	public int acidPriceLevel5 = 230;
	[HideInInspector]
	public int acidPriceLevel6 = 280;
	[HideInInspector]
	public int acidPriceLevel7 = 330;
	[HideInInspector]
	public int acidPriceLevel8 = 430;
	[HideInInspector]
	public int acidPriceLevel9 = 580;
	
	/// <summary>
	/// Acid damage per second is 10n, running from 10 to 90. Among the DMGPerSec ladders it starts
	/// lowest but has the largest per-level step. By level 9 it reaches 90, the same as red minigun
	/// level 9.
	/// </summary>
	[HideInInspector]
	public float acidDMGPerSecLevel1 = 10;
	[HideInInspector]
	public float acidDMGPerSecLevel2 = 20;
	[HideInInspector]
	public float acidDMGPerSecLevel3 = 30;
	[HideInInspector]
	public float acidDMGPerSecLevel4 = 40;
	[HideInInspector]
	public float acidDMGPerSecLevel5 = 50;
	[HideInInspector]
	public float acidDMGPerSecLevel6 = 60;
	[HideInInspector]
	public float acidDMGPerSecLevel7 = 70;
	[HideInInspector]
	public float acidDMGPerSecLevel8 = 80;
	[HideInInspector]
	public float acidDMGPerSecLevel9 = 90;

	/*------------Venom----------*/
	
	/*------------Flamethrower----------*/
	[HideInInspector]
	[Header("Flamethrower")]
	public int flameThrowerPriceLevel1 = 150;
	/// <summary>
	/// Flamethrower prices are the red ladder plus 130, running from 150 to 630.
	/// </summary>
	[HideInInspector]
	public int flameThrowerPriceLevel2 = 160;
	[HideInInspector]
	public int flameThrowerPriceLevel3 = 180;
	[HideInInspector]
	public int flameThrowerPriceLevel4 = 230;
	[HideInInspector]
	public int flameThrowerPriceLevel5 = 280;
	[HideInInspector]
	public int flameThrowerPriceLevel6 = 330;
	[HideInInspector]
	public int flameThrowerPriceLevel7 = 380;
	[HideInInspector]
	public int flameThrowerPriceLevel8 = 480;
	[HideInInspector]
	public int flameThrowerPriceLevel9 = 630;
	
	/// <summary>
	/// Flamethrower damage per second rises by 3 per level, so level n equals 13 + 3n. For example,
	/// level 1 gives 16 and level 9 gives 40.
	/// </summary>
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel1 = 16;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel2 = 19;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel3 = 22;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel4 = 25;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel5 = 28;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel6 = 31;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel7 = 34;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel8 = 37;
	[HideInInspector]
	public float flameThrowerDMGPerSecLevel9 = 40;
	/*------------Flamethrower----------*/
	
	/*------------Tesla----------*/
	[HideInInspector]
	[Header("Tesla")]
	public int teslaPriceLevel1 = 200;
	/// <summary>
	/// Tesla prices are the red ladder plus 180, from 200 to 680.
	/// </summary>
	[HideInInspector]
	public int teslaPriceLevel2 = 210;
	[HideInInspector]
	public int teslaPriceLevel3 = 230;
	[HideInInspector]
	public int teslaPriceLevel4 = 280;
	[HideInInspector]
	public int teslaPriceLevel5 = 330;
	[HideInInspector]
	public int teslaPriceLevel6 = 380;
	[HideInInspector]
	public int teslaPriceLevel7 = 430;
	[HideInInspector]
	public int teslaPriceLevel8 = 530;
	[HideInInspector]
	public int teslaPriceLevel9 = 680;
	
	/// <summary>
	/// Tesla damage per second uses the same step of 3 as the flamethrower but sits 10 higher at
	/// every level. Level n equals 23 + 3n, giving 26 to 50.
	/// </summary>
	[HideInInspector]
	public float teslaDMGPerSecLevel1 = 26;
	[HideInInspector]
	public float teslaDMGPerSecLevel2 = 29;
	[HideInInspector]
	public float teslaDMGPerSecLevel3 = 32;
	[HideInInspector]
	public float teslaDMGPerSecLevel4 = 35;
	[HideInInspector]
	public float teslaDMGPerSecLevel5 = 38;
	[HideInInspector]
	public float teslaDMGPerSecLevel6 = 41;
	[HideInInspector]
	public float teslaDMGPerSecLevel7 = 44;
	[HideInInspector]
	public float teslaDMGPerSecLevel8 = 47;
	[HideInInspector]
	public float teslaDMGPerSecLevel9 = 50;
	/*------------Tesla----------*/
	
	/*------------Hammer----------*/
	[HideInInspector]
	[Header("Hammer")]
	public int hammerPriceLevel1 = 300;
	/// <summary>
	/// Hammer prices are the red ladder plus 280, from 300 to 780. The bomber ladder further down
	/// repeats these values exactly.
	/// </summary>
	[HideInInspector]
	public int hammerPriceLevel2 = 310;
	[HideInInspector]
	public int hammerPriceLevel3 = 330;
	[HideInInspector]
	public int hammerPriceLevel4 = 380;
	[HideInInspector]
	public int hammerPriceLevel5 = 430;
	[HideInInspector]
	public int hammerPriceLevel6 = 480;
	[HideInInspector]
	public int hammerPriceLevel7 = 530;
	[HideInInspector]
	public int hammerPriceLevel8 = 630;
	[HideInInspector]
	public int hammerPriceLevel9 = 780;
	
	/// <summary>
	/// Hammer damage per second is 5n, running from 5 to 45. It is the lowest of the per-second
	/// ladders at every level.
	/// </summary>
	[HideInInspector]
	public float hammerDMGPerSecLevel1 = 5;
	[HideInInspector]
	public float hammerDMGPerSecLevel2 = 10;
	[HideInInspector]
	public float hammerDMGPerSecLevel3 = 15;
	[HideInInspector]
	public float hammerDMGPerSecLevel4 = 20;
	[HideInInspector]
	public float hammerDMGPerSecLevel5 = 25;
	[HideInInspector]
	public float hammerDMGPerSecLevel6 = 30;
	[HideInInspector]
	public float hammerDMGPerSecLevel7 = 35;
	[HideInInspector]
	public float hammerDMGPerSecLevel8 = 40;
	[HideInInspector]
	public float hammerDMGPerSecLevel9 = 45;
	/*------------Hammer----------*/
	
	/*------------Canon----------*/
	[HideInInspector]
	[Header("Canon")]
	public int canonPrice = 1000;
	
	/// <summary>
	/// The canon has no levels: one price and one damage value. This field name starts with a
	/// capital C, unlike the other fields, so any code that refers to it must use that exact
	/// casing.
	/// </summary>
	[HideInInspector]
	public float CanonMaxDMGPerSec = 2000;
	/*------------Canon----------*/
	
	/*------------Slower----------*/
	[HideInInspector]
	[Header ("Freezer")]
	public int slowerPriceLevel1 = 50;
	/// <summary>
	/// The slower-prefixed fields are the ones under the Freezer header. Their prices match the
	/// laser ladder level for level, which is the red ladder plus 30, from 50 to 530.
	/// </summary>
	[HideInInspector]
	public int slowerPriceLevel2 = 60;
	[HideInInspector]
	public int slowerPriceLevel3 = 80;
	[HideInInspector]
	public int slowerPriceLevel4 = 130;
	[HideInInspector]
	public int slowerPriceLevel5 = 180;
	[HideInInspector]
	public int slowerPriceLevel6 = 230;
	[HideInInspector]
	public int slowerPriceLevel7 = 280;
	[HideInInspector]
	public int slowerPriceLevel8 = 380;
	[HideInInspector]
	public int slowerPriceLevel9 = 530;
	
	/// <summary>
	/// slowerEffect falls by 0.2 per level, from 2.6 at level 1 to 1 at level 9, so level n equals
	/// 2.8 - 0.2n. It is the only ladder here whose value drops as the level rises.
	/// </summary>
	[HideInInspector]
	public float slowerEffectLevel1 = 2.6f;
	[HideInInspector]
	public float slowerEffectLevel2 = 2.4f;
	[HideInInspector]
	public float slowerEffectLevel3 = 2.2f;
	[HideInInspector]
	public float slowerEffectLevel4 = 2f;
	[HideInInspector]
	public float slowerEffectLevel5 = 1.8f;
	[HideInInspector]
	public float slowerEffectLevel6 = 1.6f;
	[HideInInspector]
	public float slowerEffectLevel7 = 1.4f;
	[HideInInspector]
	public float slowerEffectLevel8 = 1.2f;
	[HideInInspector]
	public float slowerEffectLevel9 = 1f;
	
	/*------------Slower----------*/

	/*------------Fireball----------*/
	[HideInInspector]
	[Header("Fireball")]
	public int fireballPriceLevel1 = 500;
	/// <summary>
	/// Fireball prices are the red ladder plus 480, from 500 to 980. This is the most expensive
	/// per-level ladder in the class.
	/// </summary>
	[HideInInspector]
	public int fireballPriceLevel2 = 510;
	[HideInInspector]
	public int fireballPriceLevel3 = 530;
	[HideInInspector]
	public int fireballPriceLevel4 = 580;
	[HideInInspector]
	public int fireballPriceLevel5 = 630;
	[HideInInspector]
	public int fireballPriceLevel6 = 680;
	[HideInInspector]
	public int fireballPriceLevel7 = 730;
	[HideInInspector]
	public int fireballPriceLevel8 = 830;
	[HideInInspector]
	public int fireballPriceLevel9 = 980;
	
	/// <summary>
	/// These values are named DmG rather than DMGPerSec. They rise by 25 per level, so level n
	/// equals 125 + 25n, giving 150 to 350.
	/// </summary>
	[HideInInspector]
	public float fireballDmGLevel1 = 150;
	[HideInInspector]
	public float fireballDmGLevel2 = 175;
	[HideInInspector]
	public float fireballDmGLevel3 = 200;
	[HideInInspector]
	public float fireballDmGLevel4 = 225;
	[HideInInspector]
	public float fireballDmGLevel5 = 250;
	[HideInInspector]
	public float fireballDmGLevel6 = 275;
	[HideInInspector]
	public float fireballDmGLevel7 = 300;
	[HideInInspector]
	public float fireballDmGLevel8 = 325;
	[HideInInspector]
	public float fireballDmGLevel9 = 350;
	/*------------Fireball----------*/
	
	/*------------Rockets----------*/
	[HideInInspector]
	[Header("Rockets")]
	public int rocketsPriceLevel1 = 400;
	/// <summary>
	/// Rocket prices are the red ladder plus 380, from 400 to 880.
	/// </summary>
	[HideInInspector]
	public int rocketsPriceLevel2 = 410;
	[HideInInspector]
	public int rocketsPriceLevel3 = 430;
	[HideInInspector]
	public int rocketsPriceLevel4 = 480;
	[HideInInspector]
	public int rocketsPriceLevel5 = 530;
	[HideInInspector]
	public int rocketsPriceLevel6 = 580;
	[HideInInspector]
	public int rocketsPriceLevel7 = 630;
	[HideInInspector]
	public int rocketsPriceLevel8 = 730;
	[HideInInspector]
	public int rocketsPriceLevel9 = 880;
	
	/// <summary>
	/// Rocket DmG values rise by 25 per level, so level n equals 75 + 25n. For example, level 1
	/// gives 100 and level 9 gives 300.
	/// </summary>
	[HideInInspector]
	public float rocketsDmGLevel1 = 100;
	[HideInInspector]
	public float rocketsDmGLevel2 = 125;
	[HideInInspector]
	public float rocketsDmGLevel3 = 150;
	[HideInInspector]
	public float rocketsDmGLevel4 = 175;
	[HideInInspector]
	public float rocketsDmGLevel5 = 200;
	[HideInInspector]
	public float rocketsDmGLevel6 = 225;
	[HideInInspector]
	public float rocketsDmGLevel7 = 250;
	[HideInInspector]
	public float rocketsDmGLevel8 = 275;
	[HideInInspector]
	public float rocketsDmGLevel9 = 300;

	/*------------Rockets----------*/

	/*------------CanonBall----------*/
	[HideInInspector]
	[Header("CanonBall")]
	public int canonBallPriceLevel1 = 400;
	/// <summary>
	/// CanonBall prices are identical to the rocket prices at every level, from 400 to 880.
	/// </summary>
	[HideInInspector]
	public int canonBallPriceLevel2 = 410;
	[HideInInspector]
	public int canonBallPriceLevel3 = 430;
	[HideInInspector]
	public int canonBallPriceLevel4 = 480;
	[HideInInspector]
	public int canonBallPriceLevel5 = 530;
	[HideInInspector]
	public int canonBallPriceLevel6 = 580;
	[HideInInspector]
	public int canonBallPriceLevel7 = 630;
	[HideInInspector]
	public int canonBallPriceLevel8 = 730;
	[HideInInspector]
	public int canonBallPriceLevel9 = 880;
	
	/// <summary>
	/// CanonBall damage rises by 12.5 per level, so level n equals 37.5 + 12.5n. Even levels land
	/// on half values, such as 62.5 at level 2. Multiples of 0.5 are held exactly in a float, so
	/// these values store without rounding.
	/// </summary>
	[HideInInspector]
	public float canonBallDmgLevel1 = 50;
	[HideInInspector]
	public float canonBallDmgLevel2 = 62.5f;
	[HideInInspector]
	public float canonBallDmgLevel3 = 75;
	[HideInInspector]
	public float canonBallDmgLevel4 = 87.5f;
	[HideInInspector]
	public float canonBallDmgLevel5 = 100;
	[HideInInspector]
	public float canonBallDmgLevel6 = 112.5f;
	[HideInInspector]
	public float canonBallDmgLevel7 = 125;
	[HideInInspector]
	public float canonBallDmgLevel8 = 137.5f;
	[HideInInspector]
	public float canonBallDmgLevel9 = 150;
	/*------------CanonBall----------*/
	
	/*------------Bomber----------*/
	[HideInInspector]
	[Header("Bomber")]
	public int bomberPriceLevel1 = 300;
	/// <summary>
	/// Bomber prices match the hammer ladder exactly, from 300 to 780.
	/// </summary>
	[HideInInspector]
	public int bomberPriceLevel2 = 310;
	[HideInInspector]
	public int bomberPriceLevel3 = 330;
	[HideInInspector]
	public int bomberPriceLevel4 = 380;
	[HideInInspector]
	public int bomberPriceLevel5 = 430;
	[HideInInspector]
	public int bomberPriceLevel6 = 480;
	[HideInInspector]
	public int bomberPriceLevel7 = 530;
	[HideInInspector]
	public int bomberPriceLevel8 = 630;
	[HideInInspector]
	public int bomberPriceLevel9 = 780;
	
	/// <summary>
	/// Bomber DmG values rise by 50 per level, so level n equals 50 + 50n. For example, level 1
	/// gives 100 and level 9 gives 500.
	/// </summary>
	[HideInInspector]
	public float bomberDmGLevel1 = 100;
	[HideInInspector]
	public float bomberDmGLevel2 = 150;
	[HideInInspector]
	public float bomberDmGLevel3 = 200;
	[HideInInspector]
	public float bomberDmGLevel4 = 250;
	[HideInInspector]
	public float bomberDmGLevel5 = 300;
	[HideInInspector]
	public float bomberDmGLevel6 = 350;
	[HideInInspector]
	public float bomberDmGLevel7 = 400;
	[HideInInspector]
	public float bomberDmGLevel8 = 450;
	[HideInInspector]
	public float bomberDmGLevel9 = 500;
	/*------------Bomber----------*/


	/*------------TowerMuchingun----------*/
	[HideInInspector]
	[Header("TowerMuchingun")]
	public int muchingunMTPriceLevel1 = 100;
	/// <summary>
	/// Unlike the turret ladders above, this price ladder is linear: 50 + 50n, running from 100 to
	/// 500 in equal steps.
	/// </summary>
	[HideInInspector]
	public int muchingunMTPriceLevel2 = 150;
	[HideInInspector]
	public int muchingunMTPriceLevel3 = 200;
	[HideInInspector]
	public int muchingunMTPriceLevel4 = 250;
	[HideInInspector]
	public int muchingunMTPriceLevel5 = 300;
	[HideInInspector]
	public int muchingunMTPriceLevel6 = 350;
	[HideInInspector]
	public int muchingunMTPriceLevel7 = 400;
	[HideInInspector]
	public int muchingunMTPriceLevel8 = 450;
	[HideInInspector]
	public int muchingunMTPriceLevel9 = 500;
	
	/// <summary>
	/// TowerMuchingun damage rises by 25 per level, so level n equals 75 + 25n, giving 100 to 300.
	/// </summary>
	[HideInInspector]
	public float muchingunMTDMGLevel1 = 100;
	[HideInInspector]
	public float muchingunMTDMGLevel2 = 125;
	[HideInInspector]
	public float muchingunMTDMGLevel3 = 150;
	[HideInInspector]
	public float muchingunMTDMGLevel4 = 175;
	[HideInInspector]
	public float muchingunMTDMGLevel5 = 200;
	[HideInInspector]
	public float muchingunMTDMGLevel6 = 225;
	[HideInInspector]
	public float muchingunMTDMGLevel7 = 250;
	[HideInInspector]
	public float muchingunMTDMGLevel8 = 275;
	[HideInInspector]
	public float muchingunMTDMGLevel9 = 300;
	/*------------TowerMuchingun----------*/
	
	
	/*------------TowerMinigun----------*/
	[HideInInspector]
	[Header("TowerMinigun")]
	public int minigunMTPriceLevel1 = 300;
	/// <summary>
	/// TowerMinigun prices are 250 + 50n, from 300 to 700. That is 200 more than the TowerMuchingun
	/// price at every level.
	/// </summary>
	[HideInInspector]
	public int minigunMTPriceLevel2 = 350;
	[HideInInspector]
	public int minigunMTPriceLevel3 = 400;
	[HideInInspector]
	public int minigunMTPriceLevel4 = 450;
	[HideInInspector]
	public int minigunMTPriceLevel5 = 500;
	[HideInInspector]
	public int minigunMTPriceLevel6 = 550;
	[HideInInspector]
	public int minigunMTPriceLevel7 = 600;
	[HideInInspector]
	public int minigunMTPriceLevel8 = 650;
	[HideInInspector]
	public int minigunMTPriceLevel9 = 700;
	
	/// <summary>
	/// TowerMinigun damage rises by 50 per level, so level n equals 50 + 50n, giving 100 to 500.
	/// </summary>
	[HideInInspector]
	public float minigunMTDMGLevel1 = 100;
	[HideInInspector]
	public float minigunMTDMGLevel2 = 150;
	[HideInInspector]
	public float minigunMTDMGLevel3 = 200;
	[HideInInspector]
	public float minigunMTDMGLevel4 = 250;
	[HideInInspector]
	public float minigunMTDMGLevel5 = 300;
	[HideInInspector]
	public float minigunMTDMGLevel6 = 350;
	[HideInInspector]
	public float minigunMTDMGLevel7 = 400;
	[HideInInspector]
	public float minigunMTDMGLevel8 = 450;
	[HideInInspector]
	public float minigunMTDMGLevel9 = 500;
	/*------------TowerMinigun----------*/
	
	/*------------PlasmaGun----------*/
	[HideInInspector]
	[Header("PlasmaGun")]
	public int plasmagunMTPriceLevel1 = 500;
	/// <summary>
	/// PlasmaGun prices are 450 + 50n, from 500 to 900. That is another 200 above TowerMinigun at
	/// every level.
	/// </summary>
	[HideInInspector]
	public int plasmagunMTPriceLevel2 = 550;
	[HideInInspector]
	public int plasmagunMTPriceLevel3 = 600;
	[HideInInspector]
	public int plasmagunMTPriceLevel4 = 650;
	[HideInInspector]
	public int plasmagunMTPriceLevel5 = 700;
	[HideInInspector]
	public int plasmagunMTPriceLevel6 = 750;
	[HideInInspector]
	public int plasmagunMTPriceLevel7 = 800;
	[HideInInspector]
	public int plasmagunMTPriceLevel8 = 850;
	[HideInInspector]
	public int plasmagunMTPriceLevel9 = 900;

	/// <summary>
	/// PlasmaGun damage rises by 75 per level, so level n equals 25 + 75n, giving 100 to 700. All
	/// three MT damage ladders start at 100 at level 1 and differ only in their steps of 25, 50 and
	/// 75.
	/// </summary>
	[HideInInspector]
	public float plasmagunMTDMGLevel1 = 100;
	[HideInInspector]
	public float plasmagunMTDMGLevel2 = 175;
	[HideInInspector]
	public float plasmagunMTDMGLevel3 = 250;
	[HideInInspector]
	public float plasmagunMTDMGLevel4 = 325;
	[HideInInspector]
	public float plasmagunMTDMGLevel5 = 400;
	[HideInInspector]
	public float plasmagunMTDMGLevel6 = 475;
	[HideInInspector]
	public float plasmagunMTDMGLevel7 = 550;
	[HideInInspector]
	public float plasmagunMTDMGLevel8 = 625;
	[HideInInspector]
	public float plasmagunMTDMGLevel9 = 700;
	/*------------PlasmaGun----------*/
	
	/*------------MainBase----------*/
	[HideInInspector]
	[Header("MainBase")]
	public int healthBaseMainLevel1 = 20;
	/// <summary>
	/// Main base health values are ints rising by 10 per level, so level n equals 10 + 10n, giving
	/// 20 to 100.
	/// </summary>
	[HideInInspector]
	public int healthBaseMainLevel2 = 30;
	[HideInInspector]
	public int healthBaseMainLevel3 = 40;
	[HideInInspector]
	public int healthBaseMainLevel4 = 50;
	[HideInInspector]
	public int healthBaseMainLevel5 = 60;
	[HideInInspector]
	public int healthBaseMainLevel6 = 70;
	[HideInInspector]
	public int healthBaseMainLevel7 = 80;
	[HideInInspector]
	public int healthBaseMainLevel8 = 90;
	[HideInInspector]
	public int healthBaseMainLevel9 = 100;
	
	/// <summary>
	/// Main base prices are 60 + 10n, from 70 to 150. At every level they are exactly 50 more than
	/// that level's health value; for example, level 3 is 90 against 40.
	/// </summary>
	[HideInInspector]
	public int priceBaseMainLevel1 = 70;
	[HideInInspector]
	public int priceBaseMainLevel2 = 80;
	[HideInInspector]
	public int priceBaseMainLevel3 = 90;
	[HideInInspector]
	public int priceBaseMainLevel4 = 100;
	[HideInInspector]
	public int priceBaseMainLevel5 = 110;
	[HideInInspector]
	public int priceBaseMainLevel6 = 120;
	[HideInInspector]
	public int priceBaseMainLevel7 = 130;
	[HideInInspector]
	public int priceBaseMainLevel8 = 140;
	[HideInInspector]
	public int priceBaseMainLevel9 = 150;
	/*------------MainBase----------*/
}
