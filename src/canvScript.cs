/*
 * Backs the shop buttons: each priced button compares the gold object's g with a price cached from
 * BalanceScript in Start. If the price is affordable, the button hands a ghost prefab, the turret
 * prefab and the price to one of two placement scripts on the Terrain. mouseclicks receives
 * purchases flagged isBuying, and mouseclick2 receives those flagged isBuying2 or isBuyingCannon;
 * each buy button sets exactly one flag and clears the others. A click or error clip confirms the
 * outcome. In scene 11 the shown Canvas and some buttons mark tutorial steps, and StartBtn
 * switches on the four spawners.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvScript : MonoBehaviour {
  
    
	
	/// <summary>
	/// Within this class, isBuying is set together with a mouseclicks prefab, while isBuying2 and
	/// isBuyingCannon go with a mouseclick2 prefab.
	/// </summary>
	public bool isBuying;
	public bool isBuying2;
	public bool isBuyingCannon;
	/// <summary>
	/// Buttons index slots 0 through 11, so the inspector-assigned arrays need at least 12 entries,
	/// and the ghost and turret at one index belong together.
	/// </summary>
	public GameObject[] turretsGhosts = new GameObject[5];
    public GameObject[] turrets = new GameObject[5];

    private mouseclicks script;
    private mouseclick2 script2;
    private AudioSource source;
    public AudioClip click;
    public AudioClip error;
    /// <summary>
    /// Prices are copied once in Start, using level-1 values for the upgradable turrets, so later
    /// changes in BalanceScript do not reach these buttons.
    /// </summary>
    private int towerPrice;
    private int hammerPrice;
    private int redMinigunPrice;
    private int canonPrice;
    private int laserPrice;
    private int greenMinigunPrice;
    private int slowerPrice;
    private int teslaPrice;
    private int flameThrowerPrice;
    private int acidPrice;

    private BalanceScript balance;

    // Update is called once per frame
    void Update () {
        // Scene index 11 is the tutorial: the shop shown (this Canvas enabled) marks step2_1 once.
        if (Application.loadedLevel == 11 && GetComponent<Canvas>().enabled)
        {
            // The lookup runs every frame while the tutorial shop is open; the step2_1 check makes
            // the done sound play only once.
            TutorialScript tutorial = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (tutorial != null && !tutorial.step2_1)
            {
                tutorial.source.PlayOneShot(tutorial.done);
                tutorial.step2_1 = true;
            }
        }
    }
    /// <summary>
    /// All three lookups go to the Terrain object, which must carry mouseclicks, mouseclick2 and
    /// BalanceScript before any button is pressed.
    /// </summary>
    void Start() {
        source = GetComponent<AudioSource>();
        script = GameObject.Find("Terrain").GetComponent<mouseclicks>();
        script2 = GameObject.Find("Terrain").GetComponent<mouseclick2>();
        balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();
        towerPrice = balance.towerPrice;
        hammerPrice = balance.hammerPriceLevel1;
        redMinigunPrice = balance.redMinigunPriceLevel1;
        canonPrice = balance.canonPrice;
        laserPrice = balance.laserPriceLevel1;
        greenMinigunPrice = balance.greenMinigunPriceLevel1;
        slowerPrice = balance.slowerPriceLevel1;
        teslaPrice = balance.teslaPriceLevel1;
        flameThrowerPrice = balance.flameThrowerPriceLevel1;
        acidPrice = balance.acidPriceLevel1;

        // Every mode flag starts cleared, so nothing is in placement mode until a button is
        // pressed.
        isBuying = false;
        isBuying2 = false;
        isBuyingCannon = false;
    }
    public void buyingRedMinigun()
    {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        // Gold equal to the price is enough; otherwise only the error clip plays and the placement
        // state is left unchanged.
        if (goldScript.g >= redMinigunPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            script.InstTurretGhost = turretsGhosts[0];
            script.InstTurret = turrets[0];
            script.price = redMinigunPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }

        // The tutorial check runs whether or not the purchase went through, and step2_4 is marked
        // only after steps 2_1, 2_2 and 2_3.
        if (Application.loadedLevel == 11)
        {
            TutorialScript tutorial = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (tutorial != null && script != null && !tutorial.step2_4 && tutorial.step2_3 && tutorial.step2_2 && tutorial.step2_1)
            {
                tutorial.source.PlayOneShot(tutorial.done);
                tutorial.step2_4 = true;
            }
        }
    }

    /// <summary>
    /// There is no gold check and no price here, so mouseclicks keeps the price from the previous
    /// priced purchase.
    /// </summary>
    public void buying2() {
        isBuying = true;
		isBuying2 = false;
		isBuyingCannon = false;
		script.InstTurretGhost = turretsGhosts[1];
        script.InstTurret = turrets[1];
        source.PlayOneShot(click);
    }
    public void buyingSlower() {
        GameObject goldObject = GameObject.FindWithTag ("gold");
		gold goldScript = goldObject.GetComponent<gold> ();
		if (goldScript.g >= slowerPrice) {
			isBuying = true;
			isBuying2 = false;
			isBuyingCannon = false;
			script.InstTurretGhost = turretsGhosts [2];
			script.InstTurret = turrets [2];
			script.price = slowerPrice;
            source.PlayOneShot(click);
		} else {
            source.PlayOneShot(error);
        }

    }
    /// <summary>
    /// Works like buying2, but for mouseclick2 with slot 3, again without a gold check or price.
    /// </summary>
    public void buying4() {
        isBuying = false;
        isBuying2 = true;
        isBuyingCannon = false;
        script2.InstLaserGhost = turretsGhosts[3];
        script2.InstLaser = turrets[3];
        source.PlayOneShot(click);

    }
    public void buyingTesla () {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= teslaPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            // Tesla, flame thrower, laser, acid and green minigun use slots 6 to 10 of the same
            // arrays and all go through mouseclicks.
            script.InstTurretGhost = turretsGhosts[6];
            script.InstTurret = turrets[6];
            script.price = teslaPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    public void buyingFlameThrower()
    {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= flameThrowerPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            script.InstTurretGhost = turretsGhosts[7];
            script.InstTurret = turrets[7];
            script.price = flameThrowerPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    public void buyingLaser()
    {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= laserPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            script.InstTurretGhost = turretsGhosts[8];
            script.InstTurret = turrets[8];
            script.price = laserPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    public void buyingAcid()
    {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= acidPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            script.InstTurretGhost = turretsGhosts[9];
            script.InstTurret = turrets[9];
            script.price = acidPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    public void buyingGreenMinigun()
    {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= greenMinigunPrice)
        {
            isBuying = true;
            isBuying2 = false;
            isBuyingCannon = false;
            script.InstTurretGhost = turretsGhosts[10];
            script.InstTurret = turrets[10];
            script.price = greenMinigunPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }

    public void buyingTower () {
        // step2_2 is marked on the click itself, before the gold check, so it counts even when the
        // tower is not affordable.
        if (Application.loadedLevel == 11)
        {
            TutorialScript tutorial = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (tutorial != null && !tutorial.step2_2)
            {
                tutorial.source.PlayOneShot(tutorial.done);
                tutorial.step2_2 = true;
            }
        }
        GameObject goldObject = GameObject.FindWithTag ("gold");
		gold goldScript = goldObject.GetComponent<gold> ();
		if (goldScript.g >= towerPrice) {
	        isBuying = false;
	        isBuying2 = true;
			isBuyingCannon = false;
			script2.InstLaserGhost = turretsGhosts[4];
            script2.InstLaser = turrets[4];
            script2.price = towerPrice;
            source.PlayOneShot(click);
        } else {
            source.PlayOneShot(error);
        }
        }
        
        
        
  
    
    /// <summary>
    /// Hammer uses slot 11 and, like the tower, goes through mouseclick2 with the isBuying2 flag.
    /// </summary>
    public void buyingHammer () {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= hammerPrice)
        {
            isBuying = false;
            isBuying2 = true;
            isBuyingCannon = false;
            script2.InstLaserGhost = turretsGhosts[11];
            script2.InstLaser = turrets[11];
            script2.price = hammerPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    /// <summary>
    /// This is the only purchase that sets isBuyingCannon.
    /// </summary>
    public void buyingCannon () {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= canonPrice)
        {
            isBuying = false;
            isBuying2 = false;
            isBuyingCannon = true;
            script2.InstLaserGhost = turretsGhosts[5];
            script2.InstLaser = turrets[5];
            script2.price = canonPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    public void buyingParcelLaser () {
        GameObject goldObject = GameObject.FindWithTag("gold");
        gold goldScript = goldObject.GetComponent<gold>();
        if (goldScript.g >= canonPrice)
        {
            isBuying = false;
            isBuying2 = true;
            isBuyingCannon = false;
            // Uses the same slot 5 prefab as the cannon, and its price, but with the isBuying2 flag.
            script2.InstLaserGhost = turretsGhosts[5];
            script2.InstLaser = turrets[5];
            script2.price = canonPrice;
            source.PlayOneShot(click);
        }
        else
        {
            source.PlayOneShot(error);
        }
    }
    /// <summary>
    /// Turns isSpawning on for the spawner, spawner1, spawner2 and spawner3 components found by
    /// tag, all with the same click.
    /// </summary>
    public void StartBtn() {
        spawner spawner = GameObject.FindWithTag("spawner").GetComponent<spawner>();
        spawner1 spawner1 = GameObject.FindWithTag("spawner1").GetComponent<spawner1>();
        spawner2 spawner2 = GameObject.FindWithTag("spawner2").GetComponent<spawner2>();
        spawner3 spawner3 = GameObject.FindWithTag("spawner3").GetComponent<spawner3>();
        spawner.isSpawning = true;
        spawner1.isSpawning = true;
        spawner2.isSpawning = true;
        spawner3.isSpawning = true;
    }
    /// <summary>
    /// Leaves isBuyingCannon as it is and does not clear the prefabs or prices already handed to
    /// the placement scripts.
    /// </summary>
    public void unbuy() {
        isBuying = false;
        isBuying2 = false;
    }
}
