/*
 * Drives the upgrade panel of a slowing tower that has nine levels, built from three tower objects
 * of which one is active at a time. Start reads the level 1 slowdown and price from the
 * BalanceScript on Terrain. Each LevelUp call that the gold can pay for moves up exactly one
 * level: it charges the current price, lights that level's lamp, widens all three trigger radii by
 * 1, and sets the next slowdown, price and range indicator. Levels 4 and 7 switch which tower
 * object is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SlowerCanvScript : MonoBehaviour {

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
	/// Taken from light1 in Start, so every lamp lit on an upgrade gets the first lamp's colour.
	/// </summary>
	public Color lightA;
	
	public GameObject Tow1;
	public GameObject Tow2;
	public GameObject Tow3;
	
	AudioSource source;
	public AudioClip buy;
	
	SphereCollider range1;
	SphereCollider range2;
	SphereCollider range3;
	
	/// <summary>
	/// Current level, from 1 to 9. LevelUp takes one branch per call, so one click never climbs
	/// more than one level.
	/// </summary>
	int buyLevel = 1;
	public Text button;
	
	slowDownScript script1;
	slowDownScript script2;
	slowDownScript script3;
	
	/// <summary>
	/// Cost of the next level. Start replaces this initializer with balance.slowerPriceLevel1, and
	/// each purchase sets the price of the level after it.
	/// </summary>
	int price = 15;
	
	public GameObject visibleRange;
	
	
	float multiply;
	
	BalanceScript balance;
	
	
void Start () {
	
	script1 = Tow1.GetComponent<slowDownScript>();
	script2 = Tow2.GetComponent<slowDownScript>();
	script3 = Tow3.GetComponent<slowDownScript>();
	range1 = Tow1.GetComponent<SphereCollider>();
	range2 = Tow2.GetComponent<SphereCollider>();
	range3 = Tow3.GetComponent<SphereCollider>();
	
	source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	
	balance =  (BalanceScript) GameObject.Find("Terrain").GetComponent(typeof(BalanceScript));
	lightA = light1.color;
	// Level 1 uses only Tow1; the other two stay inactive until levels 4 and 7.
	Tow1.SetActive(true);
	Tow2.SetActive(false);
	Tow3.SetActive(false);
	price = balance.slowerPriceLevel1;
	script1.slowDown = balance.slowerEffectLevel1;
	script2.slowDown = balance.slowerEffectLevel1;
	script3.slowDown = balance.slowerEffectLevel1;
	// The radius starts at 6 and LevelUp adds 1 per level, so level 9 reaches 14. The indicator
	// scale is always twice the radius: 12 here, 14 at level 2, 28 at level 9.
	range1.radius = 6f;
	range2.radius = 6f;
	range3.radius = 6f;
	
	
	
	// The button shows the next cost as a negative amount; a price of 15 shows "-15".
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(12f, 12f, 12f);
}

public void LevelUp() {
	
	GameObject moneyObj;
	moneyObj = GameObject.FindWithTag("gold");
	// The gold component is looked up by tag on every call rather than kept in a field.
	gold MoneyScript =  (gold) moneyObj.GetComponent(typeof(gold));
	
	// At level 9 nothing happens: no charge, no sound, and the button keeps "Max". If gold is
	// below price in any other branch, the call also does nothing.
	if(buyLevel == 9) {
		buyLevel = 9;
	}
	
	else if(buyLevel == 8 && MoneyScript.g >= price) {
	// Price here still holds slowerPriceLevel9, set when level 8 was reached, and that is what was
	// compared with the gold above.
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel9;
	
	light9.color = lightA;
	source.PlayOneShot(buy);
	// All three radii grow, including those on inactive towers, so the tower switched in later
	// already has the matching range.
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel9;
	script2.slowDown = balance.slowerEffectLevel9;
	script3.slowDown = balance.slowerEffectLevel9;
	// "Max" replaces the price text because no level follows 9.
	button.text = "Max";
	visibleRange.transform.localScale = new Vector3(28f, 28f, 28f);
	}
	else if (buyLevel == 7 && MoneyScript.g >= price) {
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel8;
	
	light8.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel8;
	script2.slowDown = balance.slowerEffectLevel8;
	script3.slowDown = balance.slowerEffectLevel8;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(26f, 26f, 26f);
	}
	else if (buyLevel == 6 && MoneyScript.g >= price) {
	// slowUp sets every enemy listed by Tow2 to Tow2's current slowDown, which is still the level
	// 6 value, just before Tow2 is deactivated.
	script2.slowUp();
	Tow1.SetActive(false);
	Tow2.SetActive(false);
	// From level 7 only Tow3 is active. It has been kept in step, so it starts at radius 12 with
	// the level 7 effect set below.
	Tow3.SetActive(true);
	MoneyScript.g -= price;
	buyLevel++;
	
	
	
	price = balance.slowerPriceLevel7;
	
	light7.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel7;
	script2.slowDown = balance.slowerEffectLevel7;
	script3.slowDown = balance.slowerEffectLevel7;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(24f, 24f, 24f);
	}
	
	else if (buyLevel == 5 && MoneyScript.g >= price) {
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel6;
	
	light6.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel6;
	script2.slowDown = balance.slowerEffectLevel6;
	script3.slowDown = balance.slowerEffectLevel6;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(22f, 22f, 22f);
	}
	else if (buyLevel == 4 && MoneyScript.g >= price) {
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel5;
	
	light5.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel5;
	script2.slowDown = balance.slowerEffectLevel5;
	script3.slowDown = balance.slowerEffectLevel5;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(20f, 20f, 20f);
	}
	
	else if (buyLevel == 3 && MoneyScript.g >= price) {
	// Same hand-over as at level 7: Tow1's listed enemies get its level 3 slowDown, then Tow2
	// takes over at radius 9.
	script1.slowUp();
	Tow1.SetActive(false);
	Tow2.SetActive(true);
	Tow3.SetActive(false);
	MoneyScript.g -= price;
	buyLevel++;
	
	
	
	price = balance.slowerPriceLevel4;
	
	light4.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel4;
	script2.slowDown = balance.slowerEffectLevel4;
	script3.slowDown = balance.slowerEffectLevel4;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(18f, 18f, 18f);
	}
	
	else if (buyLevel == 2 && MoneyScript.g >= price) {
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel3;
	
	light3.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel3;
	script2.slowDown = balance.slowerEffectLevel3;
	script3.slowDown = balance.slowerEffectLevel3;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(16f, 16f, 16f);
	}
	
	else if (buyLevel == 1 && MoneyScript.g >= price) {
	MoneyScript.g -= price;
	buyLevel++;
	
	price = balance.slowerPriceLevel2;
	
	light2.color = lightA;
	source.PlayOneShot(buy);
	range1.radius = range1.radius + 1;
	range2.radius = range2.radius + 1;
	range3.radius = range3.radius + 1;
	script1.slowDown = balance.slowerEffectLevel2;
	script2.slowDown = balance.slowerEffectLevel2;
	script3.slowDown = balance.slowerEffectLevel2;
	button.text = "-" + price.ToString();
	visibleRange.transform.localScale = new Vector3(14f, 14f, 14f);
	
	}
	}
}
