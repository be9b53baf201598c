/*
 * Runs a nine-level upgrade menu for an acid tower. Each purchase spends gold, raises the trigger
 * radius and its visible ring, and pushes a new damage value and shot interval into all three
 * acidAngular components. Start sets level 1 from the BalanceScript on the "Terrain" object, and
 * each LevelUp call advances at most one level. The tower models swap at levels 4 and 7. Every
 * model's acidAngular always gets the same values, so whichever model is active fires with the
 * current stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class AcidCanvas : MonoBehaviour
{

    /// <summary>
    /// tower1 to tower3 are the three visual stages; towerR carries the SphereCollider whose radius
    /// is the attack range.
    /// </summary>
    public GameObject tower1, tower2, tower3, towerR;
    public Text button;
    private acidAngular acidAngular1, acidAngular2, acidAngular3;
    private SphereCollider towerRange;
    /// <summary>
    /// light1 to light9 mark the levels reached; a light is painted with lightA when its level is
    /// bought.
    /// </summary>
    public Image light1, light2, light3, light4, light5, light6, light7, light8, light9;
    /// <summary>
    /// Overwritten in Start with light1's own colour, so the colour light1 has in the scene decides
    /// what a bought light looks like.
    /// </summary>
    public Color lightA;
    /// <summary>
    /// buyLevel runs from 1 to 9; price always holds the cost of the next purchase, not the cost of
    /// the current level.
    /// </summary>
    private int buyLevel = 1, price = 20;
    AudioSource source;
    public AudioClip buy;
    public GameObject rangeVisisble;
    private BalanceScript balance;

    void Start()
    {
        source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        lightA = light1.color;
        tower1.SetActive(true);
        tower2.SetActive(false);
        tower3.SetActive(false);
        acidAngular1 = tower1.GetComponent<acidAngular>();
        acidAngular2 = tower2.GetComponent<acidAngular>();
        acidAngular3 = tower3.GetComponent<acidAngular>();
        towerRange = towerR.GetComponent<SphereCollider>();
        balance = GameObject.Find("Terrain").GetComponent<BalanceScript>();
        towerRange.radius = 6f;
        // acidPriceLevel1 is what the step from level 1 to level 2 charges.
        price = balance.acidPriceLevel1;
        // DMG is damage per shot and attackSpeed is the seconds between shots, so DMG is the
        // per-second value times the interval. With 2 s between shots, each shot deals twice the
        // per-second value. Every level keeps this pairing, with the damage factor equal to the
        // interval.
        acidAngular1.DMG = balance.acidDMGPerSecLevel1*2;
        acidAngular2.DMG = balance.acidDMGPerSecLevel1*2;
        acidAngular3.DMG = balance.acidDMGPerSecLevel1*2;
        acidAngular1.attackSpeed = 2f;
        acidAngular2.attackSpeed = 2f;
        acidAngular3.attackSpeed = 2f;
        button.text = "-" + price.ToString();
        // The ring's scale is always twice the collider radius, so radius 6 gives 12 and the ring
        // shows the range as a diameter; every level keeps this ratio.
        rangeVisisble.transform.localScale = new Vector3(12, 12, 12);
    }

    /// <summary>
    /// Only the branch for the current buyLevel can run, and only when gold g covers price. With
    /// too little gold, or at level 9, the call changes nothing and gives no feedback.
    /// </summary>
    public void LevelUp()
    {
        // The gold holder is found by its "gold" tag on every call, so one such object with a gold
        // component must exist when the button is pressed.
        GameObject paczamGold = GameObject.FindWithTag("gold");
        gold goldAmount = paczamGold.GetComponent<gold>();
        // Level 9 is the cap; this branch keeps the value and skips every purchase below it.
        if (buyLevel == 9) buyLevel = 9;
        else if (buyLevel == 8 && goldAmount.g >= price)
        {
            // Final purchase: range becomes 14 and the interval 1.875 s, and the button then reads
            // "Max" instead of a price.
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel9;
            towerRange.radius = 14f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel9*1.875f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel9*1.875f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel9*1.875f;
            acidAngular1.attackSpeed = 1.875f;
            acidAngular2.attackSpeed = 1.875f;
            acidAngular3.attackSpeed = 1.875f;
            button.text = "Max";
            light9.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(28, 28, 28);
        }
        else if (buyLevel == 7 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel8;
            towerRange.radius = 13f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel8 * 1.75f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel8 * 1.75f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel8 * 1.75f;
            acidAngular1.attackSpeed = 1.75f;
            acidAngular2.attackSpeed = 1.75f;
            acidAngular3.attackSpeed = 1.75f;
            button.text = "-" + price.ToString();
            light8.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(26, 26, 26);
        }
        else if (buyLevel == 6 && goldAmount.g >= price)
        {
            // Level 7 switches to the third model; the inactive models keep receiving stats, so
            // later swaps need no extra setup.
            tower1.SetActive(false);
            tower2.SetActive(false);
            tower3.SetActive(true);
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel7;
            towerRange.radius = 12f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel7 * 1.625f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel7 * 1.625f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel7 * 1.625f;
            acidAngular1.attackSpeed = 1.625f;
            acidAngular2.attackSpeed = 1.625f;
            acidAngular3.attackSpeed = 1.625f;
            button.text = "-" + price.ToString();
            light7.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(24, 24, 24);
        }
        else if (buyLevel == 5 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel6;
            towerRange.radius = 11f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel6 * 1.5f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel6 * 1.5f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel6 * 1.5f;
            acidAngular1.attackSpeed = 1.5f;
            acidAngular2.attackSpeed = 1.5f;
            acidAngular3.attackSpeed = 1.5f;
            button.text = "-" + price.ToString();
            light6.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(22, 22, 22);
        }
        else if (buyLevel == 4 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel5;
            towerRange.radius = 10f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel5 * 1.375f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel5 * 1.375f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel5 * 1.375f;
            acidAngular1.attackSpeed = 1.375f;
            acidAngular2.attackSpeed = 1.375f;
            acidAngular3.attackSpeed = 1.375f;
            button.text = "-" + price.ToString();
            light5.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(20, 20, 20);
        }
        else if (buyLevel == 3 && goldAmount.g >= price)
        {
            // Level 4 replaces tower1 with tower2.
            tower1.SetActive(false);
            tower2.SetActive(true);
            tower3.SetActive(false);
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel4;
            towerRange.radius = 9f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel4 * 1.25f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel4 * 1.25f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel4 * 1.25f;
            acidAngular1.attackSpeed = 1.25f;
            acidAngular2.attackSpeed = 1.25f;
            acidAngular3.attackSpeed = 1.25f;
            button.text = "-" + price.ToString();
            light4.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(18, 18, 18);
        }
        else if (buyLevel == 2 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel3;
            towerRange.radius = 8f;
            acidAngular1.DMG = balance.acidDMGPerSecLevel3 * 1.125f;
            acidAngular2.DMG = balance.acidDMGPerSecLevel3 * 1.125f;
            acidAngular3.DMG = balance.acidDMGPerSecLevel3 * 1.125f;
            acidAngular1.attackSpeed = 1.125f;
            acidAngular2.attackSpeed = 1.125f;
            acidAngular3.attackSpeed = 1.125f;
            button.text = "-" + price.ToString();
            light3.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(16, 16, 16);
        }
        else if (buyLevel == 1 && goldAmount.g >= price)
        {
            goldAmount.g -= price;
            buyLevel++;
            price = balance.acidPriceLevel2;
            towerRange.radius = 7f;
            // Level 2 drops the interval from 2 s to 1 s, with damage per shot equal to the
            // per-second value. From here each level adds 0.125 s to the interval and the same
            // factor to damage, so level 5 fires every 1.375 s for 1.375 times
            // acidDMGPerSecLevel5.
            acidAngular1.DMG = balance.acidDMGPerSecLevel2;
            acidAngular2.DMG = balance.acidDMGPerSecLevel2;
            acidAngular3.DMG = balance.acidDMGPerSecLevel2;
            acidAngular1.attackSpeed = 1f;
            acidAngular2.attackSpeed = 1f;
            acidAngular3.attackSpeed = 1f;
            button.text = "-" + price.ToString();
            light2.color = lightA;
            source.PlayOneShot(buy);
            rangeVisisble.transform.localScale = new Vector3(14, 14, 14);
        }
    }
}
