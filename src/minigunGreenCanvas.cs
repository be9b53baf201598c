/*
 * Upgrade panel for a green minigun tower with nine levels and three model stages Tow1, Tow2 and
 * Tow3. Start reads each stage's minigunGreen and SphereCollider, shows only Tow1, and sets level
 * 1 damage, price, a radius of 6 and a range indicator scale of 12. Each successful LevelUp call
 * spends gold and raises the level by one, lighting that level's lamp, playing the buy sound and
 * setting new damage on all three stages. It also adds 1 to every radius and shows the next price
 * on the button. Stages switch to Tow2 on reaching level 4 and to Tow3 on reaching level 7.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class minigunGreenCanvas : MonoBehaviour {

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
	/// Colour copied from light1 in Start and painted onto each lamp as its level is bought.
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
	/// buyLevel runs from 1 to 9; price is the cost of the next purchase, starting at the level 1
	/// value.
	/// </summary>
	private int buyLevel = 1;
	private int price = 30;
	public Text button;
	minigunGreen miniG1;
	minigunGreen miniG2;
	minigunGreen miniG3;

	public GameObject rangeVisisble;
	BalanceScript balance;
	// Use this for initialization
	void Start () {
		miniG1 = Tow1.GetComponent<minigunGreen> ();
		miniG2 = Tow2.GetComponent<minigunGreen> ();
		miniG3 = Tow3.GetComponent<minigunGreen> ();

		range1 = Tow1.GetComponent<SphereCollider> ();
		range2 = Tow2.GetComponent<SphereCollider> ();
		range3 = Tow3.GetComponent<SphereCollider> ();
	

		source = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ();
		balance = GameObject.Find ("Terrain").GetComponent<BalanceScript> ();

		lightA = light1.color;
		// All three stages are configured even while hidden, so a stage switch keeps the current
		// damage and range.
		Tow1.SetActive (true);
		Tow2.SetActive (false);
		Tow3.SetActive (false);

		// Damage per second from BalanceScript is divided by 20, e.g. 100 per second gives 5.
		miniG1.dmg = balance.greenMiniGunDMGPerSecLevel1 / 20;
		miniG2.dmg = balance.greenMiniGunDMGPerSecLevel1 / 20;
		miniG3.dmg = balance.greenMiniGunDMGPerSecLevel1 / 20;

		price = balance.greenMinigunPriceLevel1;

		// Indicator scale is twice the radius: 6 gives 12, and each level adds 1 and 2, reaching
		// 14 and 28 at level 9.
		range1.radius = 6f;
		range2.radius = 6f;
		range3.radius = 6f;
		button.text = "-" + price.ToString ();
		rangeVisisble.transform.localScale = new Vector3 (12, 12, 12);
	
	}

	/// <summary>
	/// At most one branch runs per call because buyLevel is raised inside it; with too little gold
	/// nothing changes, e.g. level 1, price 30 and gold 50 leave gold 20, level 2 and the level 2
	/// price.
	/// </summary>
	public void LevelUp() {
		GameObject gameObjectGold = GameObject.FindWithTag ("gold");
		gold goldP = gameObjectGold.GetComponent<gold> ();
		// Level 9 is the cap; further calls change nothing.
		if (buyLevel == 9) {
			buyLevel = 9;
		} else if (buyLevel == 8 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			// After reaching level 9 the button reads Max and the level 9 branch never charges
			// this price.
			price = balance.greenMinigunPriceLevel9;
			light9.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel9 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel9 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel9 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "Max";
			rangeVisisble.transform.localScale = new Vector3 (28, 28, 28);
		} else if (buyLevel == 7 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel8;
			light8.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel8 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel8 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel8 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (26, 26, 26);
		} else if (buyLevel == 6 && goldP.g >= price) {
			// Reaching level 7 swaps to the third stage model.
			Tow1.SetActive (false);
			Tow2.SetActive (false);
			Tow3.SetActive (true);
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel7;
			light7.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel7 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel7 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel7 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (24, 24, 24);
		} else if (buyLevel == 5 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel6;
			light6.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel6 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel6 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel6 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (22, 22, 22);
		} else if (buyLevel == 4 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel5;
			light5.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel5 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel5 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel5 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (20, 20, 20);
		} else if (buyLevel == 3 && goldP.g >= price) {
			// Reaching level 4 swaps to the second stage model.
			Tow1.SetActive (false);
			Tow2.SetActive (true);
			Tow3.SetActive (false);
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel4;
			light4.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel4 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel4 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel4 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (18, 18, 18);
		} else if (buyLevel == 2 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel3;
			light3.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel3 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel3 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel3 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (16, 16, 16);
		} else if (buyLevel == 1 && goldP.g >= price) {
			goldP.g -= price;
			buyLevel++;
			price = balance.greenMinigunPriceLevel2;
			light2.color = lightA;
			source.PlayOneShot (buy);
			miniG1.dmg = balance.greenMiniGunDMGPerSecLevel2 / 20;
			miniG2.dmg = balance.greenMiniGunDMGPerSecLevel2 / 20;
			miniG3.dmg = balance.greenMiniGunDMGPerSecLevel2 / 20;
			range1.radius ++;
			range2.radius ++;
			range3.radius ++;
			button.text = "-" + price.ToString ();
			rangeVisisble.transform.localScale = new Vector3 (14, 14, 14);
		} 
	}

}
