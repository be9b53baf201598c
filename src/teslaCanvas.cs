/*
 * Runs a nine-level upgrade menu for a tesla tower. Each purchase spends gold, widens the
 * SphereCollider on sphereMain and its visible ring, and sets the tesla component's dmg from the
 * BalanceScript on the "Terrain" object. Start sets level 1. Each levelUp call advances one level
 * when gold g covers price, and does nothing otherwise or at level 9. The models swap to level2 at
 * level 4 and to level3 at level 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class teslaCanvas : MonoBehaviour {

    public GameObject level1, level2, level3, sphereMain;
    public Text button;
    private SphereCollider Sphere;
    private tesla teslaScript;
    public Image light1, light2, light3, light4, light5, light6, light7, light8, light9;
    /// <summary>
    /// Replaced in Start by light1's colour; lights 2 to 9 take it as their level is bought.
    /// </summary>
    public Color lightA;
    /// <summary>
    /// Public, but levelUp relies on buyLevel staying between 1 and 9 and on price holding the next
    /// purchase's cost. A value outside that range matches no branch and stops all further
    /// upgrades.
    /// </summary>
    public int buyLevel = 1;
    public int price = 20;
    AudioSource source;
    public AudioClip buy;
    public GameObject rangeVisisble;
    private BalanceScript balance;

    void Start () {
        source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        lightA = light1.color;
        Sphere = sphereMain.GetComponent<SphereCollider>();
        teslaScript = sphereMain.GetComponent<tesla>();
        balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();

        level1.SetActive(true);
        level2.SetActive(false);
        level3.SetActive(false);
        price = balance.teslaPriceLevel1;
        // dmg is used directly as per-second damage, since tesla deals dmg/4 every 0.25 s; unlike
        // the acid tower, no interval factor is applied.
        teslaScript.dmg = balance.teslaDMGPerSecLevel1;
        // Radius 6 with ring scale 12: the ring always has twice the radius, up to radius 14 and
        // scale 28 at level 9.
        Sphere.radius = 6f;
        button.text = "-" + price.ToString();
        rangeVisisble.transform.localScale = new Vector3(12, 12, 12);
    }
	
	public void levelUp()
    {
        // The gold holder is looked up by tag on each call, so one "gold"-tagged object with a
        // gold component must exist.
        GameObject paczamGold = GameObject.FindWithTag("gold");
        gold goldAmount = paczamGold.GetComponent<gold>();
        // Level 9 is the cap; the chain runs from 8 down to 1, and only the branch for the current
        // level can match.
        if (buyLevel == 9) buyLevel = 9;
        else if (buyLevel == 8 && goldAmount.g >= price)
        {
            // Charges teslaPriceLevel8 for level 9; the button then shows "Max" in place of the
            // stored teslaPriceLevel9.
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel9;
            Sphere.radius = 14f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel9;
            button.text = "Max";
            light9.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(28, 28, 28);
        }
        else if (buyLevel == 7 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel8;
            Sphere.radius = 13f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel8;
            button.text = "-" + price.ToString();
            light8.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(26, 26, 26);
        }
        else if (buyLevel == 6 && goldAmount.g >= price)
        {
            // The tesla component is read from sphereMain rather than from the level objects, so
            // damage and range carry over unchanged when models swap.
            level1.SetActive(false);
            level2.SetActive(false);
            level3.SetActive(true);
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel7;
            Sphere.radius = 12f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel7;
            button.text = "-" + price.ToString();
            light7.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(24, 24, 24);
        }
        else if (buyLevel == 5 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel6;
            Sphere.radius = 11f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel6;
            button.text = "-" + price.ToString();
            light6.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(22, 22, 22);
        }
        else if (buyLevel == 4 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel5;
            Sphere.radius = 10f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel5;
            button.text = "-" + price.ToString();
            light5.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(20, 20, 20);
        }
        else if (buyLevel == 3 && goldAmount.g >= price)
        {
            level1.SetActive(false);
            level2.SetActive(true);
            level3.SetActive(false);
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel4;
            Sphere.radius = 9f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel4;
            button.text = "-" + price.ToString();
            light4.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(18, 18, 18);
        }
        else if (buyLevel == 2 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel3;
            Sphere.radius = 8f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel3;
            button.text = "-" + price.ToString();
            light3.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(16, 16, 16);
        }
        else if (buyLevel == 1 && goldAmount.g >= price)
        {
            // teslaPriceLevel1, loaded in Start, is what this first upgrade charges; each step
            // then loads the next level's price for the following purchase.
            goldAmount.g -= price;
            buyLevel++;
            price = balance.teslaPriceLevel2;
            Sphere.radius = 7f;
            teslaScript.dmg = balance.teslaDMGPerSecLevel2;
            button.text = "-" + price.ToString();
            light2.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(14, 14, 14);
        }
    }
}
