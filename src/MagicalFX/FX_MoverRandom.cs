/*
 * Each physics step moves the object forward at Speed units per second and adds random jitter of
 * up to Noise per second on each world axis. For example, Noise.x of 2 gives at most 0.04 units
 * per 0.02-second step.
 */
using System;
using UnityEngine;

namespace MagicalFX
{
    //Random object mover
    public class FX_MoverRandom : MonoBehaviour
    {

        public float Speed = 1.0f;      //Speed movement
        public Vector3 Noise=Vector3.zero;    //Random movement- for spread projectiles

        void Start()
        {

        }

        void FixedUpdate()
        {
            transform.position += transform.forward * Speed * Time.fixedDeltaTime;
            transform.position +=new Vector3(UnityEngine.Random.Range(-Noise.x,Noise.x), UnityEngine.Random.Range(-Noise.y, Noise.y), UnityEngine.Random.Range(-Noise.z, Noise.z))*Time.fixedDeltaTime;
        }
    }
}
