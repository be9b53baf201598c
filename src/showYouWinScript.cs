/*
 * Once the parent's health reaches zero or below, sets the gold on the object named Gold to zero,
 * every frame.
 */
using UnityEngine;

public class showYouWinScript : MonoBehaviour
{
    private health health;

    private void Start()
    {
        health = GetComponentInParent<health>();
    }

    private void Update()
    {
        if (health.life <= 0)
        {
            gold gold = GameObject.Find("Gold").GetComponent<gold>();

            gold.g = 0;
        }

    }
}
