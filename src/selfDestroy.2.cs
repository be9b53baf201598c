/*
 * Makes a projectile explode on trigger contact: it spawns parti, pushes rigidbodies and subtracts
 * atk within a 2.5-unit sphere, then destroys itself. canAttackPlayer picks the mode. When true,
 * the shell bursts on Player or terrain contact and lowers archerVer1 health. When false, it
 * bursts only on terrain, lowers life on health components, and raises the effect by poprawka.
 */
using UnityEngine;

public class selfDestroy : MonoBehaviour {

    public GameObject parti;
    private float radius = 2.5f;
    private float power = 2.5f;
    /// <summary>
    /// Default damage per hit; cannonshotScript overwrites it with the balance value right after
    /// spawning the shell.
    /// </summary>
    public float atk = 30f;
    public bool canAttackPlayer;
    /// <summary>
    /// Used only for the effect position in the burst with canAttackPlayer false, lifting it 2
    /// units.
    /// </summary>
    private Vector3 poprawka = new Vector3(0, 2f, 0);



	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player" && canAttackPlayer == true)
        {
            Instantiate(parti,transform.position, Quaternion.identity);

            Vector3 v = transform.position;
            // Every collider within 2.5 units is returned, so an object with several colliders is
            // pushed and damaged once per collider.
            Collider[] colliders = Physics.OverlapSphere(v, radius);
            foreach(Collider hit in colliders)
            {
                archerVer1 architel = hit.gameObject.GetComponent<archerVer1>();
                health lifetel = hit.gameObject.GetComponent<health>();
                Rigidbody rb = hit.gameObject.GetComponent<Rigidbody>();
                if(rb != null)
                {
                    // Force 2.5 over radius 2.5 with upwards modifier 35, which shifts the
                    // apparent blast point down so bodies get lifted.
                    rb.AddExplosionForce(power, v, radius, 35f);
                }
                if(lifetel != null && canAttackPlayer == false)
                {
                    lifetel.life -= atk;
                }
                if(architel != null && canAttackPlayer == true)
                {
                    architel.health -= atk;
                }
            }
            Destroy(this.gameObject);
        }


        if (other.tag == "terrain" && canAttackPlayer == true)
        {


            Instantiate(parti, transform.position, Quaternion.identity);
            Vector3 v = transform.position;
            Collider[] colliders = Physics.OverlapSphere(v, radius);


            foreach (Collider hit in colliders)
            {
                archerVer1 architel = hit.gameObject.GetComponent<archerVer1>();
                health lifetel = hit.gameObject.GetComponent<health>();
                Rigidbody rb = hit.gameObject.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    rb.AddExplosionForce(power, v, radius, 35f);
                }
                if (lifetel != null && canAttackPlayer == false)
                {
                    lifetel.life -= atk;
                }
                if (architel != null && canAttackPlayer == true)
                {
                    architel.health -= atk;
                }
            }
            Destroy(this.gameObject);
        }



            if(other.tag != "turret1")
        {
            // With canAttackPlayer false, only a terrain contact bursts the shell, and damage goes
            // to life on health components rather than to archers.
            if (other.tag == "terrain" && canAttackPlayer == false)
            {
                Instantiate(parti, transform.position + poprawka, Quaternion.identity);
                Vector3 v = transform.position;
                Collider[] colliders = Physics.OverlapSphere(v, radius);
                foreach (Collider hit in colliders)
                {
                    archerVer1 architel = hit.gameObject.GetComponent<archerVer1>();
                    health lifetel = hit.gameObject.GetComponent<health>();
                    Rigidbody rb = hit.gameObject.GetComponent<Rigidbody>();
                    if (rb != null)
                    {
                        rb.AddExplosionForce(power, v, radius, 35f);
                    }
                    if (lifetel != null && canAttackPlayer == false)
                    {
                        lifetel.life -= atk;
                    }
                    if (architel != null && canAttackPlayer == true)
                    {
                        architel.health -= atk;
                    }
                }
                Destroy(this.gameObject);
            }
        }
         
    }

}
