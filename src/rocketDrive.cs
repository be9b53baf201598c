/*
 * Moves a rocket straight ahead, and after three seconds turns it toward the enemy point every
 * frame and arms its trigger. On touching anything not tagged rocket, it spawns the explosion,
 * deals distance-scaled damage to each health component in the blast sphere, then removes itself.
 */
using UnityEngine;

public class rocketDrive : MonoBehaviour
{
    public float speed = 10.0f;
    public GameObject explosion;
    public float timer;
    public Vector3 enemy;
    float dist;
    public AudioSource source;
    public AudioClip clip;
    public float damage;
    public float detonationRange;
    float amt;
    BoxCollider coli;
    // Start is called before the first frame update
    void Start()
    {
        source.PlayOneShot(clip);
        coli = GetComponent<BoxCollider>();
        // Kept off until the three-second mark so the rocket cannot detonate early.
        coli.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        transform.Translate(transform.forward * speed * Time.deltaTime, Space.World);

        if(timer >= 3.0f){
            transform.LookAt(enemy);
            coli.enabled = true;
        }
        Destroy(gameObject , 30.0f);
    }
    private void OnTriggerEnter(Collider other) {

        if(other.tag!="rocket"){
            Instantiate( explosion, transform.position, transform.rotation);
            Vector3 explosionPos = transform.position;
            Collider[] colliders = Physics.OverlapSphere(explosionPos, detonationRange);
            foreach (Collider hit in colliders)
            {
                health h = hit.GetComponent<health>();
                 if (h != null){
                    float distance = Vector3.Distance(explosionPos, hit.transform.position);
                    // Linear falloff: with range 10 and distance 4, prox is 0.6, so damage 50
                    // deals 30.
                    float prox = 1.0f - (distance / detonationRange);
                    amt = damage * prox;

                    // A collider can overlap the sphere while its transform sits beyond range,
                    // making prox negative, so such hits are skipped.
                    if(amt>0){
                        h.life -= amt;
                    }
                }
            }
            Destroy(gameObject);
        }
    }
}
