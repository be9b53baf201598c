/*
 * Aims a particle-emitting turret at a target using the projectile-range formula, and puts fire
 * objects on enemies its particles hit. Each frame, Update points the turret toward sphere, tilts
 * it up by the launch angle x, and scales particle lifetime with distance. OnParticleCollision is
 * throttled by timer; it attaches a fire prefab to the hit enemy and passes the damage value to
 * every tracked flame.
 */
using UnityEngine;
using System.Collections.Generic;

public class flameAngular : MonoBehaviour
{
    public GameObject sphere;
    public GameObject turret;
    public GameObject firePrefab;

    ParticleSystem ps;
    float dist;

    float g;

    float v;

    float a;
    float b;
    float c;
    float d;
    float e;
    float f;
    float x;

    float gravity;

    List<GameObject> flames = new List<GameObject>();
    public float damage = 1f;

    Quaternion paczam1;
    Quaternion paczam2;

    Quaternion thisObject;
    Vector3 hitPoint;

    float timer;

    void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        timer = timer + Time.deltaTime;
        // With no target, a lifetime of zero keeps particles from showing.
        if (sphere == null) { ps.startLifetime = 0; }
        else
        {
            Vector3 v3 = sphere.transform.position - transform.position;
            paczam1 = Quaternion.LookRotation(v3);
            paczam2 = Quaternion.Euler(-x, 0, 0);


            dist = Vector3.Distance(transform.position, new Vector3(sphere.transform.position.x, sphere.transform.position.y, sphere.transform.position.z));
            // Lifetime grows with distance; for example, 20 units gives about 1.11 seconds.
            ps.startLifetime = dist / 18f;

            g = ps.gravityModifier; // The gravity modifier of the particles.
            v = ps.startSpeed; // The speed of the particle
            gravity = g * 10; // Normal gravity.
            // Solves sin(2θ) = gravity·dist/v². With g 1, v 20 and dist 20, c is 0.5, 2θ is 30°
            // and x is 15°. A c above 1 (target beyond v²/gravity) has no real angle.
            a = gravity * dist;
            b = v * v;
            c = a / b; // Gives Sin(2@)
            d = Mathf.Asin(c);// Gives 2@ in radians.
            e = d * 180;
            f = e / Mathf.PI; // Gives 2@ in degrees.
            x = f / 2; // gives @ in degrees.

            // LookRotation faces the target and the Euler(-x) tilt raises the barrel, using x as
            // it stood when paczam2 was built.
            turret.transform.rotation = paczam1 * paczam2;
        }

        for (int i = 0; i < flames.Count; i++)
        {
            if (flames[i] == null) { flames.Remove(flames[i]); }
        }
    }

    void OnParticleCollision(GameObject other)
    {
        // Resetting timer limits fire spawns to one per half second.
        if (other.tag == "enemy" && timer >= .5)
        {
            GameObject go = Instantiate(firePrefab, other.transform.position, transform.rotation);
            flames.Add(go);
            go.transform.SetParent(other.transform, true);
            foreach (GameObject fl in flames)
            {
                if (fl != null)
                {
                    damageParticleD dpD = fl.GetComponent<damageParticleD>();
                    dpD.dmg = damage;
                }
            }
            timer = 0;
        }
    }
}
