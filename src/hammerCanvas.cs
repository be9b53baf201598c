/*
 * Runs the nine-level upgrade for a hammer tower, following the same buyLevel, price and gold
 * scheme as flamflowerCanvas. Three tower objects each have their own SphereCollider range and a
 * transformTurret found from them. Every level sets dmg as the balance damage per second times a
 * factor and raises speed1 by 0.125. The factor drops by 0.125 per level, from 2 at level 1 to 1
 * at level 9. Each purchase also adds 1 to all three radii. Tow2 replaces Tow1 at level 4, and
 * Tow3 replaces Tow2 at level 7.
 */
using UnityEngine;
using UnityEngine.UI;

public 
class				hammerCanvas: MonoBehaviour {

	public Image light1, light2, light3, light4, light5, light6, light7, light8, light9;
	public Color lightA;
	/// <summary>
	/// Only one of these is active at a time.
	/// </summary>
	public GameObject Tow1, Tow2, Tow3;
	private AudioSource source;
	public AudioClip buy;
	/// <summary>
	/// The owned level, from 1 to 9. price is the cost of the next level and is set from
	/// balance.hammerPriceLevel(buyLevel).
	/// </summary>
	private int			buyLevel = 1;
	private int			price = 10;
	private 			SphereCollider range1, range2, range3;
	public Text			button;
	private 			transformTurret hammerScript1, hammerScript2, hammerScript3;
	public GameObject	rangeVisible;
	private BalanceScript balance;

	void Start ()
					{
						// GetComponentInParent checks the tower object itself first and then its
						// ancestors.
						hammerScript1 = Tow1.GetComponentInParent<transformTurret>();
						hammerScript2 = Tow2.GetComponentInParent<transformTurret>();
						hammerScript3 = Tow3.GetComponentInParent<transformTurret>();
						range1 = Tow1.GetComponent<SphereCollider>();
						range2 = Tow2.GetComponent<SphereCollider>();
						range3 = Tow3.GetComponent<SphereCollider>();
						source = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ();
						balance = GameObject.Find ("Terrain").GetComponent<BalanceScript> ();
						lightA = light1.color;
						price = balance.hammerPriceLevel1;
						// Level 1 uses factor 2 with speed1 0.5. At every level the factor plus
						// speed1 comes to 2.5: level 2 is 1.875 and 0.625, and level 9 is 1 and
						// 1.5.
						hammerScript1.dmg = balance.hammerDMGPerSecLevel1 * 2;
						hammerScript2.dmg = balance.hammerDMGPerSecLevel1 * 2;
						hammerScript3.dmg = balance.hammerDMGPerSecLevel1 * 2;
						hammerScript1.speed1 = 0.5f;
						hammerScript2.speed1 = 0.5f;
						hammerScript3.speed1 = 0.5f;
						// The radii grow with += 1 on each purchase, so this starting 6 fixes
						// every later value: radius = 5 + level, giving 14 at level 9.
						range1.radius = 6;
						range2.radius = 6;
						range3.radius = 6;
						button.text = '-' + price.ToString();
						Tow1.SetActive(true);
						Tow2.SetActive(false);
						Tow3.SetActive(false);
						rangeVisible.transform.localScale = new Vector3(12,12,12);
					}

	public void			LevelUp()
					{
						GameObject gameGold = GameObject.FindWithTag("gold");
						gold gold = gameGold.GetComponent<gold>();
						// Level 9 is the cap, and further calls do nothing.
						if (buyLevel == 9)
						{
							buyLevel = 9;
						}
						else if (buyLevel == 8 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel9;
							light9.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel9;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel9;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel9;
							hammerScript1.speed1 = 1.5f;
							hammerScript2.speed1 = 1.5f;
							hammerScript3.speed1 = 1.5f;
							// All three ranges grow, including inactive towers, so the tower
							// switched in at level 4 or 7 already has the current radius.
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							// The label shows "Max" once the final level is bought.
							button.text = "Max";
							rangeVisible.transform.localScale = new Vector3(28,28,28);
						}
						else if (buyLevel == 7 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel8;
							light8.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							// 1.125 is the level-8 factor, with speed1 1.375.
							hammerScript1.dmg = balance.hammerDMGPerSecLevel8 * 1.125f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel8 * 1.125f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel8 * 1.125f;
							hammerScript1.speed1 = 1.375f;
							hammerScript2.speed1 = 1.375f;
							hammerScript3.speed1 = 1.375f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(26,26,26);
						}
						else if (buyLevel == 6 && gold.g >= price)
						{
							// Buying level 7 shows the third tower model.
							Tow1.SetActive(false);
							Tow2.SetActive(false);
							Tow3.SetActive(true);
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel7;
							light7.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel7 * 1.25f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel7 * 1.25f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel7 * 1.25f;
							hammerScript1.speed1 = 1.25f;
							hammerScript2.speed1 = 1.25f;
							hammerScript3.speed1 = 1.25f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(24,24,24);
						}
						else if (buyLevel == 5 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel6;
							light6.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel6 * 1.375f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel6 * 1.375f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel6 * 1.375f;
							hammerScript1.speed1 = 1.125f;
							hammerScript2.speed1 = 1.125f;
							hammerScript3.speed1 = 1.125f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(22,22,22);
						}
						else if (buyLevel == 4 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel5;
							// At level 5 the factor is 1.5 and speed1 is 1, so dmg is 1.5 times
							// the balance value.
							hammerScript1.dmg = balance.hammerDMGPerSecLevel5 * 1.5f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel5 * 1.5f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel5 * 1.5f;
							hammerScript1.speed1 = 1f;
							hammerScript2.speed1 = 1f;
							hammerScript3.speed1 = 1f;
							light5.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(20,20,20);
						}
						else if (buyLevel == 3 && gold.g >= price)
						{
							// Buying level 4 shows the second tower model.
							Tow1.SetActive(false);
							Tow2.SetActive(true);
							Tow3.SetActive(false);
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel4;
							light4.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel4 * 1.625f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel4 * 1.625f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel4 * 1.625f;
							hammerScript1.speed1 = 0.875f;
							hammerScript2.speed1 = 0.875f;
							hammerScript3.speed1 = 0.875f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(18,18,18);
						}
						else if (buyLevel == 2 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel3;
							light3.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel3 * 1.75f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel3 * 1.75f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel3 * 1.75f;
							hammerScript1.speed1 = 0.75f;
							hammerScript2.speed1 = 0.75f;
							hammerScript3.speed1 = 0.75f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							// The marker scale is twice the new radius: 8 → 16.
							rangeVisible.transform.localScale = new Vector3(16,16,16);
						}
						else if (buyLevel == 1 && gold.g >= price)
						{
							gold.g -= price;
							buyLevel++;
							price = balance.hammerPriceLevel2;
							light2.color = lightA;
							source.PlayOneShot(buy, 1.0f);
							hammerScript1.dmg = balance.hammerDMGPerSecLevel2 * 1.875f;
							hammerScript2.dmg = balance.hammerDMGPerSecLevel2 * 1.875f;
							hammerScript3.dmg = balance.hammerDMGPerSecLevel2 * 1.875f;
							hammerScript1.speed1 = 0.625f;
							hammerScript2.speed1 = 0.625f;
							hammerScript3.speed1 = 0.625f;
							range1.radius += 1;
							range2.radius += 1;
							range3.radius += 1;
							button.text = '-' + price.ToString();
							rangeVisible.transform.localScale = new Vector3(14,14,14);
						}
					}
}
