/*
 * At start, the object turns once by a random angle within plus or minus Rotation degrees on each
 * axis, relative to its current orientation.
 */
using UnityEngine;

namespace MagicalFX
{
    //Random object rotation
    public class FX_RandomRotation : MonoBehaviour
    {

        public Vector3 Rotation = Vector3.zero; //Rotation axes
        
        void Start()
        {

            //Rotate random
            transform.Rotate(new Vector3(Random.Range(-Rotation.x,Rotation.x),Random.Range(-Rotation.y,Rotation.y),Random.Range(-Rotation.z,Rotation.z)));

        }
    }
}
