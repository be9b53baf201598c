using UnityEngine;

/// <summary>
/// One bomber of specialattack.generateBomber: walks with its NavMeshAgent to a live enemy, takes
/// damage from its health on reaching it and is gone. With no live enemy it waits.
/// </summary>
public class bomberAgent : MonoBehaviour
{
    public float damage;
    private NavMeshAgent nav;
    private health target;

    // Start is called before the first frame update
    void Start()
    {
        nav = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        if (target == null || target.life <= 0)
        {
            target = null;
            foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy"))
            {
                health h = enemy.GetComponent<health>();
                if (h != null && h.life > 0)
                {
                    target = h;
                    break;
                }
            }
            if (target == null) return;
        }
        nav.SetDestination(target.transform.position);
        if (Vector3.Distance(transform.position, target.transform.position) <= nav.stoppingDistance + 1f)
        {
            target.life -= damage;
            Destroy(gameObject);
        }
    }
}
