/*
 * Aims a turret at its assigned enemy with a ballistic pitch and, while an enemy is set, launches
 * an acid ball every attackSpeed seconds that carries DMG.
 */
using UnityEngine;

public class acidAngular : MonoBehaviour {

    public GameObject enemy, turret, acidBall, generator;
    private float dist;
    private float g;
    private float v;
    private float a;
    private float b;
    private float c;
    private float d;
    private float e;
    private float f;
    private float x;
    private float gravity;
    private float timer;
    private Quaternion paczam1;
    private Quaternion paczam2;
    public float speed = 24f;
    public float attackSpeed = 1f;
    public float DMG = 1f;
    AudioSource source;
    public AudioClip clip;
    // Use this for initialization
    void Start () {
        source = GetComponentInParent<AudioSource>();
    }

    // Update is called once per frame
    void Update () {
        if (enemy != null)
        {
            timer += Time.deltaTime;
            Vector3 enemyDirection = enemy.transform.position - generator.transform.position;
            paczam1 = Quaternion.LookRotation(enemyDirection);
            // Built from the x left by the previous frame, since x is only recomputed below.
            paczam2 = Quaternion.Euler(-x, 0f, 0f);

            dist = Vector3.Distance(generator.transform.position, enemy.transform.position);
            g = 1f;
            v = speed;
            gravity = g * 10;
            // Pitch comes from the projectile range formula with gravity 10: x =
            // asin(10·dist/speed²)/2 in degrees. At speed 24 and dist 28.8, c = 0.5, asin gives
            // 30° and x = 15°. Beyond dist 57.6, c exceeds 1 and Asin returns NaN.
            a = gravity * dist;
            b = v * v;
            c = a / b;
            d = Mathf.Asin(c);
            e = d * 180f;
            f = e / Mathf.PI;
            x = f / 2;
            turret.transform.rotation = paczam1 * paczam2;
            

            if (timer > attackSpeed)
            {
                source.PlayOneShot(clip);
                // The ball spawns with this object's rotation but is pushed along generator's
                // forward axis.
                GameObject ball = Instantiate(acidBall, generator.transform.position, this.transform.rotation);
                acidBall ab = ball.GetComponent<acidBall>();
                ab.DMG = DMG;
                ball.GetComponent<Rigidbody>().AddForce(generator.transform.forward*speed, ForceMode.Impulse);
                timer = 0f;
            }
        }
    }
}
