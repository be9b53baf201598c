using UnityEngine;

/// <summary>
/// One fireball of specialattack.specialAttack2: flies at speed toward its enemy and, reaching it,
/// takes damage from the enemy's health.
/// </summary>
public class fireballDrive : MonoBehaviour
{
    public GameObject enemy;
    public float damage;
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // The enemy was destroyed on the way, so the fireball goes out with it.
        if (enemy == null)
        {
            Destroy(gameObject);
            return;
        }
        transform.LookAt(enemy.transform.position);
        transform.position = Vector3.MoveTowards(transform.position, enemy.transform.position, speed * Time.deltaTime);
        if (transform.position == enemy.transform.position)
        {
            enemy.GetComponent<health>().life -= damage;
            Destroy(gameObject);
        }
    }
}
