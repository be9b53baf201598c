using UnityEngine;

namespace MagicalFX
{
    //Start camera shake
    public class FX_ShakeCamera : MonoBehaviour
    {
        public Vector3 Power = Vector3.up;      //Shake power

        void Start()
        {

            // Fires once; lost if no FX_Camera has registered before this Start.
            CameraEffect.Shake(Power);

        }

    }
}
