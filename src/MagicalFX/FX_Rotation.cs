/*
 * The object rotates by Speed degrees every physics step, so the default is about 50 degrees per
 * second around Y at 0.02-second steps.
 */
using UnityEngine;

namespace MagicalFX
{
    //Object rotation
    public class FX_Rotation : MonoBehaviour
    {

        public Vector3 Speed = Vector3.up;      //Rotating speed

        void Start()
        {

        }

        void FixedUpdate()
        {

            transform.Rotate(Speed);
        }
    }
}
