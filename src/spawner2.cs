/*
 * Waits 20 seconds, then creates the enemy prefab at this object's position every 1.2 seconds, 100
 * per cycle.
 */
using UnityEngine;

public class spawner2 : MonoBehaviour
{
    public GameObject enemy;
    Transform whereami;
    float timer;
    float timer2;
    public int n;
    public bool isSpawning;
    // Use this for initialization
    void Start()
    {
        isSpawning = false;
        whereami = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        timer2 += Time.deltaTime;
        // timer2 is never reset, so after 20 seconds this sets isSpawning every frame. A new cycle
        // of 100 therefore starts right after each one ends.
        if (timer2 >= 20.0f)
        {
            isSpawning = true;
        }
        if (isSpawning)
        {
            if (n <= 100)
            {
                ToSpawn();
            }
            if (n == 100)
            {
                n = 0;
                isSpawning = false;
            }
        }
    }
    void ToSpawn()
    {
        timer += Time.deltaTime;
        if (timer >= 1.2f)
        {
            n++;
            timer = 0.0f;
            Instantiate(enemy, whereami.position, Quaternion.identity);
        }
    }
}
