/*
 * Tracks enemies inside a trigger and keeps one beam object and one timer per enemy in three lists
 * that share indexes. An enemy, its beam and its timer sit at the same position, so every add and
 * every removal touches all three lists. While enter is set, each beam faces its enemy. Every 0.25
 * s a ray toward that enemy on hitLayers, within range, spawns a following explosion and deals
 * dmg/4.
 */
using System.Collections.Generic;
using UnityEngine;

public class tesla : MonoBehaviour {
    
    public GameObject beemPrefab, explosion;
    private Quaternion paczam;
    public List<GameObject> instanceBeemPrefabs;
    public List<float> timers;
    public bool enter;
    public List<GameObject> enemies = new List<GameObject>();
    private int hitLayers = 4096;
    private float range = 14f;
    /// <summary>
    /// Applied as dmg/4 every 0.25 s, so dmg is damage per second: 5 gives 1.25 per tick, or 5 per
    /// second.
    /// </summary>
    public float dmg = 5f;

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "enemy")
        {
            enemies.Add(other.gameObject);
            Vector3 newTraj = other.transform.position - transform.position;
            paczam = Quaternion.LookRotation(newTraj);
            GameObject inst = Instantiate(beemPrefab, transform.position, paczam);
            instanceBeemPrefabs.Add(inst);
            timers.Add(0f);
            enter = true;
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Removals clear enter, which halts every beam; this sets it again on the next physics
        // step while any enemy is still inside.
        if(other.tag == "enemy") enter = true;
    }

    void OnTriggerExit(Collider other)
    {
        if(other.tag == "enemy")
        {
            int index = enemies.IndexOf(other.gameObject);
            // Enemies already dropped from the lists, such as dead ones removed in Update, are
            // ignored here.
            if (index < 0) return;
            enemies.RemoveAt(index);
            Destroy(instanceBeemPrefabs[index]);
            instanceBeemPrefabs.RemoveAt(index);
            timers.RemoveAt(index);
            enter = false;
        }
    }

    private void hit(GameObject go)
    {
        health h = go.GetComponent<health>();
        if(h != null)
        {
            h.life -= dmg / 4f;
        }
    }

    void Update()
    {
        // Only the first tracked enemy is checked for life at or below 0; the others leave the
        // lists when they become null or exit the trigger.
        if (enemies.Count > 0 && enemies[0] != null)
        {
            health s = enemies[0].GetComponent<health>();
            if (s.life <= 0f)
            {
                enemies.Remove(enemies[0]);
                Destroy(instanceBeemPrefabs[0]);
                instanceBeemPrefabs.Remove(instanceBeemPrefabs[0]);
                timers.Remove(timers[0]);
                enter = false;
            }
        }
        for (int i = 0; i < enemies.Count; i++)
        {
            if(enemies[i] == null)
            {
                enemies.Remove(enemies[i]);
                Destroy(instanceBeemPrefabs[i]);
                instanceBeemPrefabs.Remove(instanceBeemPrefabs[i]);
                timers.RemoveAt(i);
                enter = false;
            }
        }
        if (enter)
        {
            for(int i=0; i <instanceBeemPrefabs.Count; i++)
            {
                if (enemies[i] != null)
                {
                    instanceBeemPrefabs[i].transform.LookAt(enemies[i].transform.position);
                    timers[i] += Time.deltaTime;
                    Vector3 direction = enemies[i].transform.position - transform.position;
                    Ray ray = new Ray(transform.position, direction);
                    RaycastHit Hit;
                    // Damage goes to whatever collider the ray hits first, which may not be
                    // enemies[i]. The timer resets only on a hit, so after misses the next hit
                    // lands at once.
                    if (Physics.Raycast(ray, out Hit, range, hitLayers) && timers[i] >= 0.25f)
                    {
                        Vector3 hitPoint = Hit.point;
                        GameObject go = Hit.collider.gameObject;
                        // The explosion is tied to the hit object through followEnemy and turned
                        // to face the tower.
                        GameObject g = Instantiate(explosion, hitPoint, transform.rotation);
                        followEnemy f = g.GetComponent<followEnemy>();
                        f.enemy = go;
                        g.transform.LookAt(transform.position);
                        hit(go);
                        timers[i] = 0f;
                    }
                }
                else
                {
                    enemies.Remove(enemies[i]);
                    Destroy(instanceBeemPrefabs[i]);
                    instanceBeemPrefabs.Remove(instanceBeemPrefabs[i]);
                    timers.RemoveAt(i);
                    enter = false;
                }
            }
        }
    }
}
