using System;
using UnityEngine;


namespace MagicalFX
{
    //Simple object mover
    [RequireComponent(typeof(Rigidbody))]
    public class FX_Mover : MonoBehaviour {

        public float Speed = 1.0f;                //Speed movement
        public Vector3 Noise = Vector3.zero;      //Random movement - for spread projectiles
        public float Damping = 0.3f;              //Lerp rotation calculations
        private Quaternion direction;


        void Start(){

            // Direction is taken before the random spread below, so LateUpdate eases the object
            // back toward its spawn heading.
            direction=Quaternion.LookRotation(transform.forward*1000f);     //Calculate direction to destination (distance 1000m - Lerp improve)
            transform.Rotate(new Vector3(UnityEngine.Random.Range(-Noise.x, Noise.x), UnityEngine.Random.Range(-Noise.y, Noise.y), UnityEngine.Random.Range(-Noise.z, Noise.z)));         //Spread movement

        }


        void LateUpdate(){

            // Damping is a per-frame lerp fraction: 0 never turns back, 1 snaps at once.
            transform.rotation=Quaternion.Lerp(transform.rotation,direction,Damping);       //Lerp to direction
            transform.position += transform.forward * Speed * Time.deltaTime;               //Move forward

        }
    }
}
