/*
 * Runs the nine-level upgrade for a flame tower. Start reads BalanceScript from the "Terrain"
 * object and applies the level-1 damage to three flameAngular components, a range radius of 6 and
 * the price label. Each successful LevelUp call takes the price from the gold object's g, moves
 * buyLevel up by one and applies that level's damage, radius, indicator light, purchase sound and
 * range-marker scale. The visible tower model switches from the first to the second at level 4 and
 * to the third at level 7.
 */
using UnityEngine;
using UnityEngine.UI;

public 
class		flamflowerCanvas: MonoBehaviour {

	public	Text		button;
	public	float		maxDMG = 5f;
	public	GameObject	rangeTower;

	public	GameObject	flameParticle1;
	public	GameObject	flameParticle2;
	public	GameObject	flameParticle3;

	public	GameObject	activeTower1;
	public	GameObject	activeTower2;
	public	GameObject	activeTower3;
	private flameAngular dmg1, dmg2, dmg3;
	private	SphereCollider colliderRange;

	/// <summary>
	/// One indicator per level. At Start, light1's colour is stored in lightA and copied onto light
	/// N when level N is bought.
	/// </summary>
	public Image light1, light2, light3, light4, light5, light6, light7, light8, light9;
	public Color lightA;

	private AudioSource source;
	public AudioClip buy;
	/// <summary>
	/// buyLevel is the level already owned, from 1 to 9.
	/// </summary>
	private	int			buyLevel = 1;
	/// <summary>
	/// This holds the cost of the next upgrade, and Start replaces it. PriceLevelN is what it costs
	/// to go from level N to N+1: at level 1 a purchase deducts flameThrowerPriceLevel1, and the
	/// next one costs flameThrowerPriceLevel2.
	/// </summary>
	private int			price = 20;
	public GameObject	rangeVisisble;
	private BalanceScript balance;

	private void Start ()
					{
						// Purchase sounds play through the main camera's AudioSource.
						source = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ();
						lightA = light1.color;
						activeTower1.SetActive(true);
						activeTower2.SetActive(false);
						activeTower3.SetActive(false);
						dmg1 = flameParticle1.GetComponent<flameAngular>();
						dmg2 = flameParticle2.GetComponent<flameAngular>();
						dmg3 = flameParticle3.GetComponent<flameAngular>();
						colliderRange = rangeTower.GetComponent<SphereCollider>();

						balance = GameObject.Find ("Terrain").GetComponent<BalanceScript> ();
						price = balance.flameThrowerPriceLevel1;
						dmg1.damage = balance.flameThrowerDMGPerSecLevel1;
						dmg2.damage = balance.flameThrowerDMGPerSecLevel1;
						dmg3.damage = balance.flameThrowerDMGPerSecLevel1;
						// The marker scale is kept at twice the collider radius at every level,
						// from 6 → 12 up to 14 → 28.
						colliderRange.radius = 6f;
						// A char plus a string is string concatenation, so a price of 20 shows as
						// "-20".
						button.text = '-' + price.ToString();
						rangeVisisble.transform.localScale = new Vector3(12,12,12);
					}

	public void		LevelUp()
					{
						// The gold holder is looked up by tag on every call.
						GameObject gameGold = GameObject.FindWithTag("gold");
						gold gold = gameGold.GetComponent<gold>();
						// At level 9 the call changes nothing.
						if (buyLevel == 9)
						{
							buyLevel = 9;
						}
						else if (buyLevel == 8 && gold.g >= price)
						{
							gold.g -= price;
							price = balance.flameThrowerPriceLevel9;
							buyLevel++;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel9;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel9;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel9;
							colliderRange.radius = 14;
							// At the top level the label shows "Max" instead of a cost.
							button.text = "Max";
							light9.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(28,28,28);
						}
						else if (buyLevel == 7 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel8;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel8;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel8;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel8;
							colliderRange.radius = 13;
							button.text = '-' + price.ToString();
							light8.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(26,26,26);
						}
						else if (buyLevel == 6 && gold.g >= price)
						{
							// Switches the shown model to the third tower when level 7 is bought.
							activeTower1.SetActive(false);
							activeTower2.SetActive(false);
							activeTower3.SetActive(true);
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel7;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel7;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel7;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel7;
							colliderRange.radius = 12;
							button.text = '-' + price.ToString();
							light7.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(24,24,24);
						}
						else if (buyLevel == 5 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel6;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel6;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel6;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel6;
							colliderRange.radius = 11;
							button.text = '-' + price.ToString();
							light6.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(22,22,22);
						}
						else if (buyLevel == 4 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel5;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel5;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel5;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel5;
							colliderRange.radius = 10;
							button.text = '-' + price.ToString();
							light5.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(20,20,20);
						}
						else if (buyLevel == 3 && gold.g >= price)
						{
							// Switches the shown model to the second tower when level 4 is bought.
							activeTower1.SetActive(false);
							activeTower2.SetActive(true);
							activeTower3.SetActive(false);
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel4;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel4;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel4;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel4;
							colliderRange.radius = 9;
							button.text = '-' + price.ToString();
							light4.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(18,18,18);
						}
						else if (buyLevel == 2 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel3;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel3;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel3;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel3;
							colliderRange.radius = 8;
							button.text = '-' + price.ToString();
							light3.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(16,16,16);
						}
						else if (buyLevel == 1 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.flameThrowerPriceLevel2;
							dmg1.damage = balance.flameThrowerDMGPerSecLevel2;
							dmg2.damage = balance.flameThrowerDMGPerSecLevel2;
							dmg3.damage = balance.flameThrowerDMGPerSecLevel2;
							// The radius here and in every later branch is an absolute value, from
							// 7 at level 2 to 14 at level 9, so it does not depend on earlier
							// values.
							colliderRange.radius = 7;
							button.text = '-' + price.ToString();
							light2.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							rangeVisisble.transform.localScale = new Vector3(14,14,14);
						}
					}
}
