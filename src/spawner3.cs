/*
 * Once isSpawning is set true, creates the enemy prefab at this object's position every 1.2
 * seconds. After 100 spawns it resets the count and stops.
 */
using UnityEngine;

public class spawner3 : MonoBehaviour
{
    public GameObject enemy;
    Transform whereami;
    float timer;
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
        
        if (isSpawning)
        {
            if (n <= 100)
            {
                ToSpawn();
            }
            // Runs after ToSpawn in the same frame, so the hundredth spawn ends the cycle and n
            // returns to 0.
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
