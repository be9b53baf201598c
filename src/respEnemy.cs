/*
 * Runs a fixed schedule of 31 enemy waves. Update alternates between two phases. In the break,
 * timer2 counts up to howMuchTimeForPlayer seconds. In the spawning phase, every howOften seconds
 * the branch for wave index i instantiates one to four prefabs from enemy, each at element 0 of a
 * route list. Each new enemy gets its health bar maximum and life from hpAmount times a factor for
 * its prefab, plus a gold reward, camera links copied through the health property setter, and six
 * waypoints from its route. After howMuchEnemy spawn ticks the wave ends: i advances, hpAmount and
 * howMuchGold grow, and the flags switch back to a break. On the next frame that break's length is
 * handed to the HUD found in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Public fields are the scene wiring this component needs: route lists, enemy prefabs, the wave
/// label and the break length. The private fields carry wave progress from one frame to the next.
/// </summary>
public class respEnemy : MonoBehaviour
{
    /// <summary>
    /// True during the spawning phase and false during the break. The break code flips it to true,
    /// and the end-of-wave block sets it back to false. Being public, its starting value decides
    /// whether play opens with a break (false) or goes straight to the wave branches (true).
    /// </summary>
    public bool spawn;
    /// <summary>
    /// Break length in seconds. timer2 must reach it before spawning resumes, and it is copied into
    /// hud.secondsFL at the start of each break that follows a finished wave. A value of zero or
    /// less ends the break on its first frame, because timer2 never goes below zero.
    /// </summary>
    public float howMuchTimeForPlayer;
    /// <summary>
    /// Shows the current wave number. It is cleared in Start and rewritten on each frame that a
    /// wave branch runs, so during a break it still shows the wave that just ended.
    /// </summary>
    public Text wave;
    /// <summary>
    /// Spawn point plus path for the first route. Element 0 gives the position and rotation of new
    /// enemies, and elements 1 to 6 become the agent's waypoints. Any route that gets used needs at
    /// least seven entries, or the List indexer throws ArgumentOutOfRangeException at the first
    /// spawn on it.
    /// </summary>
    public List<GameObject> route1 = new List<GameObject>();
    /// <summary>
    /// Second route, with the same layout as route1: spawn point at 0, waypoints at 1 to 6.
    /// </summary>
    public List<GameObject> route2 = new List<GameObject>();
    /// <summary>
    /// Third route, with the same seven-entry layout. Waves 3, 7 and 11 use it alone.
    /// </summary>
    public List<GameObject> route3 = new List<GameObject>();
    /// <summary>
    /// Fourth route, with the same seven-entry layout. Waves 4, 8 and 12 use it alone.
    /// </summary>
    public List<GameObject> route4 = new List<GameObject>();
    /// <summary>
    /// Enemy prefabs. Indices 0, 1 and 2 are used, with factors of 0.75, 0.5 and 1.0 of hpAmount
    /// respectively. Each prefab needs a Slider on itself or a child, and health and agent
    /// components on its root, because the spawn code uses all three without null checks.
    /// </summary>
    public List<GameObject> enemy = new List<GameObject>();

    /// <summary>
    /// Counts spawn ticks in the current wave, not individual enemies: a tick that places four
    /// enemies still adds one. It is compared with howMuchEnemy and set back to 0 when a wave ends.
    /// </summary>
    private int a;                      //NUMBER OF ENEMY
    /// <summary>
    /// Health bar of the most recently spawned enemy. It is reassigned on each spawn and read only
    /// in that same frame, to set its maxValue.
    /// </summary>
    private Slider slider;              //SLIDER
    /// <summary>
    /// Backing field for the health property below. Like slider and agent, it refers to the last
    /// enemy spawned.
    /// </summary>
    private health healthComponent;
    /// <summary>
    /// Setting it gives the enemy the camera links (CamM, CamMT, CamA) of the terrain's mouseclick2,
    /// as spawner does.
    /// </summary>
    private health health               //HEALTH COMPONENT
    {
        // Returns whichever enemy's component was assigned last; reading does no lookup.
        get { return healthComponent; }
        set
        {
            // Stored first because the three lines after it write through healthComponent.
            healthComponent = value;
            // Searches the scene by tag on each assignment, so each spawned enemy costs one
            // FindWithTag and one GetComponent call. An object tagged terrain that carries
            // mouseclick2 has to exist, since the result is dereferenced without a check.
            mouseclick2 changer = GameObject.FindWithTag("terrain").GetComponent<mouseclick2>();
            // If the prefab has no health component, GetComponent returned null and this write
            // throws before life or gold are set.
            healthComponent.CamM = changer.CamM;
            healthComponent.CamMT = changer.CamMT;
            healthComponent.CamA = changer.CamA;
        }
    }
    /// <summary>
    /// Path follower of the most recently spawned enemy; its points collection receives six
    /// waypoints per spawn.
    /// </summary>
    private agent agent;                //AGENT COMPONENT
    /// <summary>
    /// Seconds since the last spawn tick. It grows only while spawn is true and is set back to 0
    /// after each tick, so frame time beyond howOften is dropped rather than carried over.
    /// </summary>
    private float timer;                //TIMER
    /// <summary>
    /// Seconds elapsed in the current break. It is zeroed both when a break ends and when a wave
    /// ends, so each break counts from 0.
    /// </summary>
    private float timer2;               //TIMER
    /// <summary>
    /// Spawn ticks per wave. With howOften = 2, a wave lasts at least 10 × 2 = 20 seconds. It puts
    /// out 10, 20, 30 or 40 enemies, depending on how many the branch instantiates per tick.
    /// </summary>
    private int howMuchEnemy = 10;      //MAX NUMBER OF ENEMIES IN THE WAVE
    /// <summary>
    /// Gold reward given to each enemy. It starts at 10 and rises by 1 at the end of each wave, so
    /// when play starts from index 0, wave index i pays 10 + i per enemy.
    /// </summary>
    private int howMuchGold = 10;       //HOW MUCH GOLD
    /// <summary>
    /// Minimum seconds between spawn ticks within a wave. It is also the delay before a wave's
    /// first tick, because timer is 0 when a wave begins.
    /// </summary>
    private float howOften = 2;         //HOW OFTEN DOES IT CHANGE
    /// <summary>
    /// Base hit points, scaled per prefab when applied. It starts at 100 and gains 10 per finished
    /// wave, so at wave index i it is 100 + 10·i. For example, index 4 gives 140, and an enemy[1]
    /// there gets 140 × 0.5 = 70.
    /// </summary>
    private float hpAmount = 100;       //HP
    /// <summary>
    /// HUD script found in Start; it receives the break length whenever a break follows a finished
    /// wave.
    /// </summary>
    private HUDScript hud;              //HUD
    /// <summary>
    /// Set when a wave ends and cleared on the next frame, after the HUD has been updated, so
    /// hud.secondsFL is written once per break. It starts false, so the first break leaves the HUD
    /// untouched.
    /// </summary>
    private bool reset;
    /// <summary>
    /// Index of the wave being spawned; wave N on the label is index N − 1. Branches exist for 0 to
    /// 30. At -1, or at 31 after the last wave, no branch matches, so nothing is instantiated while
    /// spawn is true. Being public, its Inspector value decides where the schedule begins.
    /// </summary>
    public int i = -1;                  //WAVE COUNT
    /// <summary>
    /// Unity calls this once before the component's first Update, so hud is set before any break
    /// can write to it.
    /// </summary>
    void Start ()
    {
        // Looks the HUD up by the exact object name "HUDCanvas 1". If no object has that name,
        // GetComponent is called on null and Start throws.
        hud = GameObject.Find("HUDCanvas 1").GetComponent<HUDScript>();
        // Cleared so no wave number shows before a wave branch first writes the label.
        wave.text = string.Empty;
        
    }
    /// <summary>
    /// Called once per frame as a two-phase loop. While spawn is false it advances the break. While
    /// spawn is true it picks the branch for wave index i, advances timer and, each time timer
    /// reaches howOften, spawns that wave's enemies and checks whether the wave is over. A finished
    /// wave flips spawn to false in the same frame, so the break starts on the next one.
    /// </summary>
    void Update ()
    {
        // True only on the first frame of a break that follows a wave, since only the end-of-wave
        // block sets reset. Clearing reset afterwards stops the HUD value from being rewritten on
        // every frame of the break.
        if(spawn == false && reset == true)
        {
            hud.secondsFL = howMuchTimeForPlayer;
            reset = false;
        }
        // Break phase. Example: with howMuchTimeForPlayer = 15 at a steady 60 frames per second,
        // timer2 grows by about 0.0167 per frame and reaches 15 after roughly 900 frames, when
        // spawning resumes.
        if(spawn == false)
        {
            // Counts only while spawn is false; timer, the spawn interval, is frozen meanwhile.
            timer2 += Time.deltaTime;
            // Uses >= rather than == because deltaTime steps rarely land exactly on the limit.
            if (timer2 >= howMuchTimeForPlayer)
            {
                // Zeroing timer2 here as well as at the end of a wave keeps leftover time out of
                // the next break.
                spawn = true;
                timer2 = 0;
            }
        }
        else if(spawn == true)
        {
            #region V1
            // Wave 1 (index 0): one enemy[0] on route1 per tick. From the starting values each
            // gets 100 × 0.75 = 75 life and a 10-gold reward, 10 enemies in all. Every later
            // branch repeats these setup steps with a different prefab, route or factor.
            if (i == 0)
            {
                // The label is written on every frame of this branch, not just once per wave.
                wave.text = "Wave: 1";
                // deltaTime is the length of the last frame in seconds, so timer measures real
                // time between ticks regardless of frame rate.
                timer += Time.deltaTime;
                // At most one tick per frame. If a frame lasts longer than howOften, the excess is
                // discarded when timer is reset, so slow frames lower the spawn rate instead of
                // causing a burst.
                if (timer >= howOften)
                {
                    // Spawns the prefab at enemy index 0 at route1's first point, taking both its
                    // position and its rotation.
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    // GetComponentInChildren also checks the root object, so the Slider may sit on
                    // the enemy itself or on any child.
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    // Writing healthComponent directly would skip the setter's extra work. The
                    // lines below read back the same component through the getter.
                    health = currentEnemy.GetComponent<health>();
                    // Looked up on the enemy's root object only, unlike the slider.
                    agent = currentEnemy.GetComponent<agent>();
                    // maxValue and life receive the same product, so the bar's range matches the
                    // starting life: 100 × 0.75 = 75 in wave 1 and 110 × 0.75 = 82.5 in wave 2.
                    slider.maxValue = hpAmount*0.75f;
                    health.life = hpAmount*0.75f;
                    // The current number is copied, so raising howMuchGold later does not change
                    // enemies already in the scene.
                    health.howMuchGold = howMuchGold;
                    // Waypoints shift by one: route element k becomes points[k − 1] for k = 1 to
                    // 6, since element 0 is the spawn point itself. agent.points must already have
                    // room for indices 0 to 5; nothing here resizes it.
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    // Counted once per tick, after the enemy is fully set up.
                    a++;
                    // With a starting at 0 and howMuchEnemy at 10, the tenth tick of the wave ends
                    // it. Ticks 1 to 9 skip this block and only reset timer.
                    if (a == howMuchEnemy)
                    {
                        // Advancing i moves the next spawning phase to the following branch. The
                        // label changes to the new wave number only when that branch first runs
                        // after the break.
                        i++;
                        a = 0;
                        // Difficulty grows by 10 base hit points and 1 gold per wave, and applies
                        // to enemies spawned from the next wave on.
                        hpAmount += 10;
                        howMuchGold += 1;
                        // Clears the break counter so the coming break lasts the full
                        // howMuchTimeForPlayer seconds.
                        timer2 = 0;
                        // Tells the next frame's break code to push the break length to the HUD.
                        reset = true;
                        // Ends the spawning phase; from the next frame Update takes the break
                        // branch.
                        spawn = false;
                    }
                    // Also runs after the end-of-wave block, so the next wave's first tick comes
                    // howOften seconds after that wave starts.
                    timer = 0;

                }

            }
            else if( i == 1)
            {
                // Wave 2 (index 1): enemy[0] on route2. From the starting values hpAmount is 110
                // here, so each enemy gets 82.5 life and 11 gold.
                wave.text = "Wave :2";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    // Only the prefab index, the route list and the health factor differ from the
                    // wave 1 branch; the setup order is the same.
                    GameObject currentEnemy = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0; 
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i ==2)
            {
                // Wave 3 (index 2): enemy[0] on route3 with 120 × 0.75 = 90 life and 12 gold.
                wave.text = "Wave :3";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i== 3)
            {
                // Wave 4 (index 3): enemy[0] on route4 with 130 × 0.75 = 97.5 life and 13 gold.
                // This completes one pass over all four routes with one enemy per tick.
                wave.text = "Wave :4";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 4)
            {
                // Wave 5 (index 4): switches to enemy[1] on route1 at half of hpAmount: 140 × 0.5
                // = 70 life, below wave 4's 97.5, with 14 gold.
                wave.text = "Wave :5";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    // Every spawn of enemy[1] in this method uses the 0.5 factor, including the
                    // mixed waves further down.
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 5)
            {
                // Wave 6 (index 5): enemy[1] on route2 with 150 × 0.5 = 75 life and 15 gold.
                wave.text = "Wave :6";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    a++;
                    if(a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 6)
            {
                // Wave 7 (index 6): enemy[1] on route3 with 160 × 0.5 = 80 life and 16 gold.
                wave.text = "Wave :7";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 7)
            {
                // Wave 8 (index 7): enemy[1] on route4 with 170 × 0.5 = 85 life and 17 gold.
                wave.text = "Wave :8";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 8)
            {
                // Wave 9 (index 8): enemy[2] on route1 at the full hpAmount, 180 life, with 18
                // gold.
                wave.text = "Wave :9";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    // enemy[2] gets no factor: maxValue and life are hpAmount itself, in this
                    // branch and in every later one that spawns it.
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 9)
            {
                // Wave 10 (index 9): enemy[2] on route2 with 190 life and 19 gold.
                wave.text = "Wave :10";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 10)
            {
                // Wave 11 (index 10): enemy[2] on route3 with 200 life and 20 gold.
                wave.text = "Wave :11";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 11)
            {
                // Wave 12 (index 11): enemy[2] on route4 with 210 life and 21 gold. This is the
                // last wave with one enemy per tick.
                wave.text = "Wave :12";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 12)
            {
                // Wave 13 (index 12): the first wave with two enemies per tick, enemy[0] on route1
                // and on route3, each with 220 × 0.75 = 165 life and 22 gold. a still rises once
                // per tick, so the wave spawns 20 enemies.
                wave.text = "Wave :13";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    // The second enemy of the tick is spawned in the same frame and uses the same
                    // hpAmount and howMuchGold as the first.
                    GameObject currentEnemy1 = Instantiate(enemy[0], route3[0].transform.position, route3[0].transform.rotation);
                    // slider, health and agent are overwritten here and refer to the second enemy
                    // from now on. The first enemy's setup is already complete and is not touched
                    // again.
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 13)
            {
                // Wave 14 (index 13): enemy[0] on route2 and route4, the pair wave 13 left out,
                // each with 230 × 0.75 = 172.5 life and 23 gold.
                wave.text = "Wave :14";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[0], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 14)
            {
                // Wave 15 (index 14): enemy[1] on route1 and route3, each with 240 × 0.5 = 120
                // life and 24 gold.
                wave.text = "Wave :15";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 15)
            {
                // Wave 16 (index 15): enemy[1] on route2 and route4, each with 250 × 0.5 = 125
                // life and 25 gold.
                wave.text = "Wave :16";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1= Instantiate(enemy[1], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 16)
            {
                // Wave 17 (index 16): enemy[2] on route1 and route3, each with 260 life and 26
                // gold.
                wave.text = "Wave :17";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 17)
            {
                // Wave 18 (index 17): enemy[2] on route2 and route4, each with 270 life and 27
                // gold.
                wave.text = "Wave :18";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 18)
            {
                // Wave 19 (index 18): the first mixed pair. enemy[0] on route1 gets 280 × 0.75 =
                // 210 life, and enemy[1] on route3 gets 280 × 0.5 = 140; both pay 28 gold.
                wave.text = "Wave :19";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    // Each enemy in a mixed tick takes its own prefab's factor, so the two lives
                    // differ even though hpAmount is shared.
                    GameObject currentEnemy1 = Instantiate(enemy[1], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 19)
            {
                // Wave 20 (index 19): enemy[0] on route2 with 290 × 0.75 = 217.5 life and enemy[1]
                // on route4 with 145, both paying 29 gold.
                wave.text = "Wave :20";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 20)
            {
                // Wave 21 (index 20): enemy[0] on route1 with 300 × 0.75 = 225 life and enemy[2]
                // on route3 with the full 300, both paying 30 gold.
                wave.text = "Wave :21";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 21)
            {
                // Wave 22 (index 21): enemy[0] on route2 with 232.5 life and enemy[2] on route4
                // with 310, both paying 31 gold.
                wave.text = "Wave :22";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 22)
            {
                // Wave 23 (index 22): enemy[1] on route1 with 320 × 0.5 = 160 life and enemy[2] on
                // route3 with 320, both paying 32 gold.
                wave.text = "Wave :23";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 23)
            {
                // Wave 24 (index 23): enemy[1] on route2 with 165 life and enemy[2] on route4 with
                // 330, both paying 33 gold.
                wave.text = "Wave :24";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 24)
            {
                // Wave 25 (index 24): three enemies per tick, 30 in the wave. enemy[0] on route1
                // has 340 × 0.75 = 255 life, enemy[1] on route2 has 170, and enemy[2] on route3
                // has 340, all paying 34 gold. route4 is not used.
                wave.text = "Wave :25";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    // Third instantiate of the tick; after its setup, the shared slider, health
                    // and agent fields point at this enemy[2].
                    GameObject currentEnemy2 = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 25)
            {
                // Wave 26 (index 25): each prefab moves one route along. enemy[0] on route2 has
                // 262.5 life, enemy[1] on route3 has 175, and enemy[2] on route4 has 350, all
                // paying 35 gold. route1 is not used.
                wave.text = "Wave :26";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 26)
            {
                // Wave 27 (index 26): enemy[0] on route3 with 270 life, enemy[1] on route4 with
                // 180, and enemy[2] on route1 with 360, all paying 36 gold. route2 is not used,
                // and route1's enemy is created last in the tick.
                wave.text = "Wave :27";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[2], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 27)
            {
                // Wave 28 (index 27): enemy[0] on route4 with 277.5 life, enemy[1] on route1 with
                // 185, and enemy[2] on route2 with 370, all paying 37 gold. route3 is not used.
                wave.text = "Wave :28";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[2], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 28)
            {
                // Wave 29 (index 28): four enemies per tick, one enemy[0] on each route, each with
                // 380 × 0.75 = 285 life and 38 gold. Ten ticks give 40 enemies.
                wave.text = "Wave :29";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[0], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[0], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[0], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    // Fourth and last instantiate of the tick, on route4.
                    GameObject currentEnemy3 = Instantiate(enemy[0], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy3.GetComponentInChildren<Slider>();
                    health = currentEnemy3.GetComponent<health>();
                    agent = currentEnemy3.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.75f;
                    health.life = hpAmount * 0.75f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    // Even with four enemies per tick, the tenth tick ends the wave: 10 × 4 = 40
                    // enemies.
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }

                    timer = 0;

                }

            }
            else if( i == 29)
            {
                // Wave 30 (index 29): one enemy[1] on each of the four routes, each with 390 × 0.5
                // = 195 life and 39 gold, 40 enemies in all.
                wave.text = "Wave :30";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[1], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[1], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[1], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    GameObject currentEnemy3 = Instantiate(enemy[1], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy3.GetComponentInChildren<Slider>();
                    health = currentEnemy3.GetComponent<health>();
                    agent = currentEnemy3.GetComponent<agent>();
                    slider.maxValue = hpAmount * 0.5f;
                    health.life = hpAmount * 0.5f;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            else if( i == 30)
            {
                // Wave 31 (index 30), the last branch: one enemy[2] on each route, each with the
                // full 400 life and 40 gold, 40 enemies in all.
                wave.text = "Wave :31";
                timer += Time.deltaTime;
                if (timer >= howOften)
                {
                    GameObject currentEnemy = Instantiate(enemy[2], route1[0].transform.position, route1[0].transform.rotation);
                    slider = currentEnemy.GetComponentInChildren<Slider>();
                    health = currentEnemy.GetComponent<health>();
                    agent = currentEnemy.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route1[1].transform;
                    agent.points[1] = route1[2].transform;
                    agent.points[2] = route1[3].transform;
                    agent.points[3] = route1[4].transform;
                    agent.points[4] = route1[5].transform;
                    agent.points[5] = route1[6].transform;
                    GameObject currentEnemy1 = Instantiate(enemy[2], route2[0].transform.position, route2[0].transform.rotation);
                    slider = currentEnemy1.GetComponentInChildren<Slider>();
                    health = currentEnemy1.GetComponent<health>();
                    agent = currentEnemy1.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route2[1].transform;
                    agent.points[1] = route2[2].transform;
                    agent.points[2] = route2[3].transform;
                    agent.points[3] = route2[4].transform;
                    agent.points[4] = route2[5].transform;
                    agent.points[5] = route2[6].transform;
                    GameObject currentEnemy2 = Instantiate(enemy[2], route3[0].transform.position, route3[0].transform.rotation);
                    slider = currentEnemy2.GetComponentInChildren<Slider>();
                    health = currentEnemy2.GetComponent<health>();
                    agent = currentEnemy2.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route3[1].transform;
                    agent.points[1] = route3[2].transform;
                    agent.points[2] = route3[3].transform;
                    agent.points[3] = route3[4].transform;
                    agent.points[4] = route3[5].transform;
                    agent.points[5] = route3[6].transform;
                    GameObject currentEnemy3 = Instantiate(enemy[2], route4[0].transform.position, route4[0].transform.rotation);
                    slider = currentEnemy3.GetComponentInChildren<Slider>();
                    health = currentEnemy3.GetComponent<health>();
                    agent = currentEnemy3.GetComponent<agent>();
                    slider.maxValue = hpAmount;
                    health.life = hpAmount;
                    health.howMuchGold = howMuchGold;
                    agent.points[0] = route4[1].transform;
                    agent.points[1] = route4[2].transform;
                    agent.points[2] = route4[3].transform;
                    agent.points[3] = route4[4].transform;
                    agent.points[4] = route4[5].transform;
                    agent.points[5] = route4[6].transform;
                    a++;
                    if (a == howMuchEnemy)
                    {
                        // After this wave i becomes 31, which matches no branch. The following
                        // break still runs and updates the HUD, but once spawn turns true nothing
                        // more is spawned, and the label keeps showing Wave :31.
                        i++;
                        a = 0;
                        hpAmount += 10;
                        howMuchGold += 1;
                        timer2 = 0;
                        reset = true;
                        spawn = false;
                    }
                    timer = 0;

                }

            }
            #endregion
        }
    }
}
