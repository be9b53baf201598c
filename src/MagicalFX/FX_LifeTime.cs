using UnityEngine;

namespace MagicalFX
{
    /*
     Lite cleaner : Destroy GameObject after time if SpawnAfterDead is null
     */

    //Destroy particle system after LifeTime
    public class FX_LifeTime : MonoBehaviour {

        public float LifeTime=3.0f;           //Seconds for destroy
        public GameObject SpawnAfterDead;         //Use to spawn a GameObj automatically after remove!
        float timeTemp;

        void Start()
        {

            // Without a follow-up, Unity's delayed Destroy handles timing; otherwise Update polls
            // so the follow-up can spawn here.
            if (SpawnAfterDead == null)
            {
                Destroy(gameObject, LifeTime);
            }
            else
            {
                timeTemp = Time.time;
            }
        }

        void Update()
        {

            if (SpawnAfterDead != null)
            {

                if (Time.time > timeTemp + LifeTime)
                {
                    // Destroy takes effect at frame end, so this position is still valid for the
                    // spawn below.
                    Destroy(gameObject);
                    // Uses the prefab's own rotation, not this object's.
                    Instantiate(SpawnAfterDead, transform.position, SpawnAfterDead.transform.rotation);      //Spawn SpawnedAfterDead object
                }
            }

        }
    }
}
