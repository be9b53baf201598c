using UnityEngine;

/// <summary>
/// Acid projectile: on impact leaves an acid pool on the ground carrying this ball's damage.
/// </summary>
public class acidBall : MonoBehaviour {

    public GameObject acid;
    private Quaternion upupup;
    public float DMG = 1f;

    // Use this for initialization
    void Start () {
        upupup = Quaternion.Euler(270f, 0f, 0f);
    }

    void OnCollisionEnter(Collision other)
    {
        foreach (ContactPoint contact in other.contacts)
        {
            // Pool is placed at height 0.1 under the contact point, so it sits on flat ground at y
            // 0 whatever was struck.
            GameObject pool = Instantiate(acid, new Vector3(contact.point.x, 0.1f, contact.point.z), upupup);
            particleAcid pa = pool.GetComponentInChildren<particleAcid>();
            pa.dmg = DMG;
            Rigidbody rb = other.gameObject.GetComponent<Rigidbody>();
            if (rb != null)
            {
                // A struck body with a Rigidbody is made kinematic, so physics stops moving it.
                rb.isKinematic = true;
            }
            // One pool per impact: Destroy takes effect only at the end of the frame, so the loop
            // is left here.
            Destroy(this.gameObject);
            break;
        }
    }
}
