/*
 * Starts spawning as soon as it starts, creating the enemy prefab at this object's position every
 * 1.2 seconds. After 100 it resets the count and stops until isSpawning is set again.
 */
using UnityEngine;

public class spawner1 : MonoBehaviour
{
    public GameObject enemy;
    Transform whereami;
    float timer;
    public int n;
    public bool isSpawning;
    // Use this for initialization
    void Start()
    {
        isSpawning = true;
        whereami = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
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
        // The timer is set to zero rather than reduced, so frame time past 1.2 seconds is dropped.
        if (timer >= 1.2f)
        {
            n++;
            timer = 0.0f;
            Instantiate(enemy, whereami.position, Quaternion.identity);
        }
    }
}
