using UnityEngine;

namespace MagicalFX
{
    //Basic camera shake
    public class FX_Camera : MonoBehaviour {

        Vector3 positionTemp;                       //Default camera position
        Vector3 forcePower;                         //Force power

        void Start() {

            // The last camera to start becomes the one CameraEffect.Shake drives.
            CameraEffect.CameraFX = this;
            // Shaking always returns to this point, so other camera movement is overwritten every
            // frame.
            positionTemp = transform.position;      //Store default camera position
        
        }

        public void Shake(Vector3 power) {

            forcePower = -power;                      //Set force effect

        }


        void Update() {

            //Shake camera position
            forcePower = Vector3.Lerp(forcePower, Vector3.zero, Time.deltaTime * 5);
            // The force fades by about 5*deltaTime per frame while the cosine swings it both ways
            // at 80 rad/s.
            transform.position = positionTemp + new Vector3(Mathf.Cos(Time.time * 80) * forcePower.x, Mathf.Cos(Time.time * 80) * forcePower.y, Mathf.Cos(Time.time * 80) * forcePower.z);

        }

    }

    //Static class access
    public static class CameraEffect
    {

        public static FX_Camera CameraFX;

        /// <summary>
        /// Does nothing if no FX_Camera has registered.
        /// </summary>
        public static void Shake(Vector3 power) {

            //Shake if exist
            if (CameraFX != null)
            {
                CameraFX.Shake(power);
            }

        }
    }
}
