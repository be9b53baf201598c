/*
 * Runs the upgrade panel of a laser tower whose three model objects share one set of stats. Start
 * reads the base price and damage from the BalanceScript on the object named Terrain, shows only
 * the first model and sets every range to 6. Each successful levelUp call spends gold from the
 * object tagged gold and raises buyLevel by one, up to 9. It then writes the damage, fire interval
 * and range to all three tower components at once, and updates the range indicator scale, the
 * next-price label and one level light.
 */
using UnityEngine;
using UnityEngine.UI;

public class laserCanvas : MonoBehaviour {
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	/// <summary>
	/// The tower components on the same objects detect enemies with these trigger spheres, so their
	/// radius is the firing range.
	/// </summary>
	SphereCollider rangeCollider1;
	SphereCollider rangeCollider2;
	SphereCollider rangeCollider3;
	/// <summary>
	/// Current upgrade level, from 1 to 9; each successful purchase in levelUp raises it by one
	/// step.
	/// </summary>
	public int buyLevel = 1;
	/// <summary>
	/// Cost of the next upgrade. Start replaces this default with the balance value, and each
	/// purchase loads the price of the following level.
	/// </summary>
	public int price = 20;
	public Text button;
	tower tower1;
	tower tower2;
	tower tower3;
	ParticleSystem sp1,sp2,sp3,sp4;
	public Image light1;
	public Image light2;
	public Image light3;
	public Image light4;
	public Image light5;
	public Image light6;
	public Image light7;
	public Image light8;
    public Image light9;
    /// <summary>
    /// Colour taken from light1 in Start; painting a light with it marks that level as bought.
    /// </summary>
    public Color lightA;
    AudioSource source;
    public AudioClip buy;
    public GameObject rangeVisisble;
    BalanceScript balance;
    void Start () {
        source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        lightA = light1.color;
        rangeCollider1 = level1.GetComponent<SphereCollider>();
		rangeCollider2 = level2.GetComponent<SphereCollider>();
        rangeCollider3 = level3.GetComponent<SphereCollider>();
		tower1 = level1.GetComponent<tower>();
        tower2 = level2.GetComponent<tower>();
        tower3 = level3.GetComponent<tower>();
        balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();
        price = balance.laserPriceLevel1;
        // A tower shoots once every speed seconds, so damage per shot is the per-second value
        // times the interval: at level 1, 2 × DPS every 2 s gives DPS per second.
        tower1.dmg = balance.laserDMGPerSecLevel1 * 2;
        tower2.dmg = balance.laserDMGPerSecLevel1 * 2;
        tower3.dmg = balance.laserDMGPerSecLevel1 * 2;
        tower1.speed = 2;
        tower2.speed = 2;
        tower3.speed = 2;

        // Only one model is visible at a time; level2 takes over at level 4 and level3 at level 7.
        level1.SetActive(true);
        level2.SetActive(false);
        level3.SetActive(false);
        
        // Range grows by 1 per level, from 6 here to 14 at level 9.
        rangeCollider1.radius = 6;
		rangeCollider2.radius = 6;
		rangeCollider3.radius = 6;
		button.text = "-" + price;
        // The indicator scale is the range diameter, 2 × 6 = 12; each level below adds 2 to match
        // the radius.
        rangeVisisble.transform.localScale = new Vector3(12, 12, 12);
	}
	
	/// <summary>
	/// Buys one level if gold.g covers price; otherwise nothing changes and no sound plays. Each
	/// branch deducts the old price, loads the next one, and sets damage and interval from the same
	/// factor. That factor drops from 1.875 at level 2 by 0.125 per level to 1 at level 9, so
	/// per-second damage stays at the balance value.
	/// </summary>
	public void levelUp(){
        GameObject g = GameObject.FindWithTag("gold");
        gold gold = g.GetComponent<gold>();
		// Level 9 is the cap: further calls leave state, gold and label unchanged.
		if(buyLevel == 9){
			buyLevel = 9;
		}else if(buyLevel == 8 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel9;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel9;
			tower2.dmg = balance.laserDMGPerSecLevel9;
			tower3.dmg = balance.laserDMGPerSecLevel9;
			tower1.speed = 1 ;
			tower2.speed = 1 ;
			tower3.speed = 1 ;
			// No further price exists, so the label shows Max instead.
			button.text = "Max";
			light9.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(28, 28, 28);
        }else if(buyLevel == 7 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel8;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel8 * 1.125f;
			tower2.dmg = balance.laserDMGPerSecLevel8 * 1.125f;
			tower3.dmg = balance.laserDMGPerSecLevel8 * 1.125f;
			tower1.speed = 1 + (1 * 0.125);
			tower2.speed = 1 + (1 * 0.125);
			tower3.speed = 1 + (1 * 0.125);
			button.text = "-" + price;
			light8.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(26, 26, 26);
        }else if(buyLevel == 6 && gold.g >= price){
			// Swap to the third model; its tower gets the same stats below because all three
			// towers are written on every purchase.
			level1.SetActive(false);
			level2.SetActive(false);
			level3.SetActive(true);
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel7;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel7 * 1.25f;
			tower2.dmg = balance.laserDMGPerSecLevel7 * 1.25f;
			tower3.dmg = balance.laserDMGPerSecLevel7 * 1.25f;
			tower1.speed = 1 + (1 * 0.25);
			tower2.speed = 1 + (1 * 0.25);
			tower3.speed = 1 + (1 * 0.25);
			button.text = "-" + price;
            light7.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(24, 24, 24);
        }else if(buyLevel == 5 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel6;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel6 * 1.375f;
			tower2.dmg = balance.laserDMGPerSecLevel6 * 1.375f;
			tower3.dmg = balance.laserDMGPerSecLevel6 * 1.375f;
			tower1.speed = 1 + (1 * 0.375);
			tower2.speed = 1 + (1 * 0.375);
			tower3.speed = 1 + (1 * 0.375);
			button.text = "-" + price;
            light6.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(22, 22, 22);
        }else if(buyLevel == 4 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel5;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel5 * 1.5f;
			tower2.dmg = balance.laserDMGPerSecLevel5 * 1.5f;
			tower3.dmg = balance.laserDMGPerSecLevel5 * 1.5f;
			tower1.speed = 1 + (1 * 0.5);
			tower2.speed = 1 + (1 * 0.5);
			tower3.speed = 1 + (1 * 0.5);
			button.text = "-" + price;
            light5.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(20, 20, 20);
        }else if(buyLevel == 3 && gold.g >= price){
			// Swap to the second model, which stays visible for levels 4 to 6.
			level1.SetActive(false);
			level2.SetActive(true);
			level3.SetActive(false);
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel4;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel4 * 1.625f;
			tower2.dmg = balance.laserDMGPerSecLevel4 * 1.625f;
			tower3.dmg = balance.laserDMGPerSecLevel4 * 1.625f;
			tower1.speed = 1 + (1 * 0.625);
			tower2.speed = 1 + (1 * 0.625);
			tower3.speed = 1 + (1 * 0.625);
			button.text = "-" + price;
            light4.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(18, 18, 18);
        }else if(buyLevel == 2 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel3;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			tower1.dmg = balance.laserDMGPerSecLevel3 * 1.75f;
			tower2.dmg = balance.laserDMGPerSecLevel3 * 1.75f;
			tower3.dmg = balance.laserDMGPerSecLevel3 * 1.75f;
			tower1.speed = 1 + (1 * 0.75);
			tower2.speed = 1 + (1 * 0.75);
			tower3.speed = 1 + (1 * 0.75);
			button.text = "-" + price;
            light3.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(16, 16, 16);
        }else if(buyLevel == 1 && gold.g >= price){
			gold.g -= price;
			buyLevel += 1;
			price = balance.laserPriceLevel2;
			rangeCollider1.radius += 1;
			rangeCollider2.radius += 1;
			rangeCollider3.radius += 1;
			// Example: factor 1.875 means one shot every 1.875 s dealing 1.875 × DPS2, which is
			// DPS2 per second.
			tower1.dmg = balance.laserDMGPerSecLevel2 * 1.875f;
			tower2.dmg = balance.laserDMGPerSecLevel2 * 1.875f;
			tower3.dmg = balance.laserDMGPerSecLevel2 * 1.875f;
			tower1.speed = 1 + (1 * 0.875);
			tower2.speed = 1 + (1 * 0.875);
			tower3.speed = 1 + (1 * 0.875);
			button.text = "-" + price;
            light2.color = lightA;
            source.PlayOneShot(buy);
            // Radius is now 7, so the indicator becomes 14 across.
            rangeVisisble.transform.localScale = new Vector3(14, 14, 14);
        }
    }
}
