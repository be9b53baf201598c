/*
 * Spawns two tutorial waves at this object's position, each paced by its own timer at one spawn
 * per 1.2 seconds: enemies while isSpawning is set and spiders while isSpawning2 is set. Start
 * clears both flags, so a wave begins only when outside code such as TutorialScript arms it. Each
 * spawn triggers the lightning bolt on blyskawica, gives the new agent the points path and copies
 * CamM, CamMT and CamA from the terrain's mouseclick2 into its health component.
 */
using DigitalRuby.ThunderAndLightning;
using UnityEngine;

public class spawnerTutorial : MonoBehaviour
{
    public Transform[] points;
    public GameObject[] enemies = new GameObject[5];
    public GameObject[] spiders = new GameObject[10];
    private Transform whereami;
    float timer;
    float timer2;
    public int n;
    public int i;
    public bool isSpawning;
    public bool isSpawning2;
    public bool isSpawning3;

    public GameObject blyskawica;

    // Use this for initialization
    void Start()
    {
        isSpawning = false;
        isSpawning2 = false;
        whereami = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        ToSpawn1();
        ToSpawn2();
    }

    void ToSpawn()
    {
        timer += Time.deltaTime;
        // The timer resets to 0 instead of subtracting 1.2, so a frame's overshoot is dropped.
        if (timer >= 1.2f)
        {
            LightningBoltPrefabScript lightningScript = blyskawica.GetComponent<LightningBoltPrefabScript>();
            lightningScript.Trigger();
            var enemy = Instantiate(enemies[n], transform.position, Quaternion.identity);
            var script = enemy.GetComponent<agent>();
            script.points = points;
            mouseclick2 changer = GameObject.FindWithTag("terrain").GetComponent<mouseclick2>();
            health enemyHealth = enemy.GetComponent<health>();
            enemyHealth.CamM = changer.CamM;
            enemyHealth.CamMT = changer.CamMT;
            enemyHealth.CamA = changer.CamA;
            n++;
            timer = 0;
        }
    }
    void ToSpawnSpider()
    {
        timer2 += Time.deltaTime;
        if (timer2 >= 1.2f)
        {
            LightningBoltPrefabScript lightningScript = blyskawica.GetComponent<LightningBoltPrefabScript>();
            lightningScript.Trigger();
            var enemy = Instantiate(spiders[i], transform.position, Quaternion.identity);
            var script = enemy.GetComponent<agent>();
            script.points = points;
            mouseclick2 changer = GameObject.FindWithTag("terrain").GetComponent<mouseclick2>();
            health enemyHealth = enemy.GetComponent<health>();
            enemyHealth.CamM = changer.CamM;
            enemyHealth.CamMT = changer.CamMT;
            enemyHealth.CamA = changer.CamA;
            i++;
            timer2 = 0;
        }
    }

    /// <summary>
    /// With n starting at 0, enemies[0] to enemies[3] spawn and the flag clears when n reaches 4.
    /// TutorialScript sets isSpawning again every frame in stage six, so one more spawn,
    /// enemies[4], can follow. After that n is 5 and the n &lt;= 4 check stops all spawning.
    /// </summary>
    void ToSpawn1()
    {
        if (isSpawning)
        {
            if (n <= 4)
            {
                ToSpawn();
            }
            if (n == 4)
            {
                isSpawning = false;
            }
        }
    }

    void ToSpawn2()
    {
        if (isSpawning2)
        {
            if (i <= 4)
            {
                ToSpawnSpider();
            }
            if (i == 4)
            {
                isSpawning2 = false;
            }
        }
    }
}
