/*
 * Runs the upgrade shop for a minigun turret across nine levels. Start sets level 1: Tow1 shown,
 * radius 6 on all three sphere colliders, range marker scale 12, and damage and price taken from
 * BalanceScript. Each LevelUp call advances one level if g on the gold-tagged object covers price.
 * It then charges the gold, lights the next indicator, plays the buy sound and sets atk from that
 * level's damage. It also widens every range by 1, rescales the marker and loads the next price.
 */
using UnityEngine;
using UnityEngine.UI;

public class turretCanvScript : MonoBehaviour {


    public Image light1;
    public Image light2;
    public Image light3;
    public Image light4;
    public Image light5;
    public Image light6;
    public Image light7;
    public Image light8;
    public Image light9;

    public Color lightA;

    public GameObject Tow1;
    public GameObject Tow2;
    public GameObject Tow3;

    private AudioSource source;
    public AudioClip buy;

    /// <summary>
    /// All three colliders are resized together, so whichever tower model is active has the current
    /// range.
    /// </summary>
    private SphereCollider range1;
    private SphereCollider range2;
    private SphereCollider range3;

    public Text button;

    private MinigunStatsScript script;

    public GameObject visibleRange;
    private BalanceScript balance;
    /// <summary>
    /// The current level, from 1 to 9; price is the cost of the next upgrade and is the value shown
    /// on button.
    /// </summary>
    private int buyLevel = 1;
    private int price = 10;


    void Start()
    {
        script = GetComponentInParent<MinigunStatsScript>();
        range1 = Tow1.GetComponent<SphereCollider>();
        range2 = Tow2.GetComponent<SphereCollider>();
        range3 = Tow3.GetComponent<SphereCollider>();
        balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();

        source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        // Taking light1's starting colour makes every indicator lit later match light1.
        lightA = light1.color;
        Tow1.SetActive(true);
        Tow2.SetActive(false);
        Tow3.SetActive(false);


        // MinigunStatsScript gets half the balance damage-per-second at each level; a balance
        // value of 20 gives an atk of 10.
        script.atk = balance.redMiniGunDMGPerSecLevel1/2f;
        price = balance.redMinigunPriceLevel1;
        range1.radius = 6f;
        range2.radius = 6f;
        range3.radius = 6f;

        button.text = "-" + price.ToString();

        // The marker scale is twice the collider radius: 12 for radius 6 here, rising by 2 per
        // level to 28 at radius 14.
        visibleRange.transform.localScale = new Vector3(12f, 12f, 12f);
    }


    public void LevelUp()
    {
        GameObject t = GameObject.FindWithTag("gold");
        gold goldScript = t.GetComponent<gold>();
        // Each branch needs one exact buyLevel and raises it by one, so a call climbs at most one
        // level. At level 9, or with too little gold, nothing changes and no gold is taken.
        if(buyLevel == 9)
        {
            buyLevel = 9;
        }
        else if(buyLevel == 8 && goldScript.g >= price)
        {
            // Going from level 8 to 9 charges the level-8 price, since price holds the cost set by
            // the previous purchase; the level-9 price is stored, but the button reads Max.
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel9;
            light9.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel9 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "Max";

            visibleRange.transform.localScale = new Vector3(28f, 28f, 28f);
        }
        else if (buyLevel == 7 && goldScript.g >= price)
        {
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel8;
            light8.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel8 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(26f, 26f, 26f);
        }
        else if (buyLevel == 6 && goldScript.g >= price)
        {
            // Reaching level 7 swaps the shown model to Tow3, just as reaching level 4 swaps it to
            // Tow2; no other level changes which tower is active.
            Tow1.SetActive(false);
            Tow2.SetActive(false);
            Tow3.SetActive(true);

            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel7;
            light7.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel7 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(24f, 24f, 24f);
        }
        else if (buyLevel == 5 && goldScript.g >= price)
        {
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel6;
            light6.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel6 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(22f, 22f, 22f);
        }
        else if (buyLevel == 4 && goldScript.g >= price)
        {
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel5;
            light5.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel5 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(20f, 20f, 20f);
        }

        else if (buyLevel == 3 && goldScript.g >= price)
        {
            Tow1.SetActive(false);
            Tow2.SetActive(true);
            Tow3.SetActive(false);

            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel4;
            light4.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel4 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(18f, 18f, 18f);
        }
        else if (buyLevel == 2 && goldScript.g >= price)
        {
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel3;
            light3.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel3 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(16f, 16f, 16f);

        }
        else if (buyLevel == 1 && goldScript.g >= price)
        {
            // Going from level 1 to 2 is paid with the level-1 price loaded in Start; the level-2
            // price then becomes the next cost, shown as -price.
            goldScript.g -= price;
            buyLevel++;
            price = balance.redMinigunPriceLevel2;
            light2.color = lightA;
            source.PlayOneShot(buy);

            script.atk = balance.redMiniGunDMGPerSecLevel2 / 2f;

            range1.radius += 1;
            range2.radius += 1;
            range3.radius += 1;

            button.text = "-" + price.ToString();

            visibleRange.transform.localScale = new Vector3(14f, 14f, 14f);
        }
    }
}
