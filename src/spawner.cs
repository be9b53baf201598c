/*
 * Waits until isSpawning is set true, which nothing in this class does. It then spawns one enemy
 * every two seconds at this object's position and triggers the lightning bolt each time. After
 * twenty enemies it resets the count and stops. Each new enemy gets the shared path points and the
 * camera references of the object tagged terrain.
 */
using UnityEngine;

public class spawner : MonoBehaviour {
    public Transform[] points;
    public GameObject[] enemies;
    Transform whereami;
    float timer;
    public int n;
    public bool isSpawning;
    int i;
    public GameObject lighting;
    // Use this for initialization
    void Start () {
        isSpawning = false;
        whereami = GetComponent<Transform>();
    }
	
	// Update is called once per frame
	void Update () {
        // Wrapping here, before ToSpawn runs, means indices 0 to 7 are used in turn, so enemies
        // needs at least eight entries.
        if (i == 8)
        {
            i = 0;
        }
        if (isSpawning)
        {
            if (n <= 20)
            {
                ToSpawn();
            }
            // Checked after ToSpawn in the same frame, so the twentieth spawn ends the cycle at
            // once.
            if (n == 20)
            {
                n = 0;
                isSpawning = false;
            }
        }

    }
    void ToSpawn()
    {
        timer += Time.deltaTime;
        if (timer >= 2f)
        {
            DigitalRuby.ThunderAndLightning.LightningBoltPrefabScript lightningScript = lighting.GetComponent<DigitalRuby.ThunderAndLightning.LightningBoltPrefabScript>();
            lightningScript.Trigger();
            n++;
            timer = 0.0f;
            GameObject newEnemy = Instantiate(enemies[i], whereami.position, Quaternion.identity);
            agent script = newEnemy.GetComponent<agent>();
            script.points = points;

            mouseclick2 changer = GameObject.FindWithTag("terrain").GetComponent<mouseclick2>();
            health enemyHealth = newEnemy.GetComponent<health>();
            enemyHealth.CamM = changer.CamM;
            enemyHealth.CamMT = changer.CamMT;
            enemyHealth.CamA = changer.CamA;
            i++;
        }
    }
}
