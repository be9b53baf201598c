/*
 * When Normal is set, the object is snapped onto the surface below it in Awake, so it is placed
 * before its Start runs.
 */
using UnityEngine;

namespace MagicalFX
{
    //Object position
    public class FX_Position : MonoBehaviour {


        public bool Normal=false;     //Enable normal to ground
        public SpawnMode Mode;
        public Vector3 Offset = new Vector3(0, 0.001f, 0);      //Special offset for ground

        void Start() {
        }

        void Awake() {

            //Normal to ground
            if (Normal) PlaceNormal(transform.position);

        }

        public void PlaceNormal(Vector3 position) {

            RaycastHit hit;
            // The ray is cast straight down. On a hit, the object sits at the hit point plus
            // Offset, with its forward axis along the surface normal; on a miss, it only shifts by
            // Offset.
            if (Physics.Raycast(position, -Vector3.up * 100, out hit))
            {
                transform.position = hit.point + Offset;
                transform.forward = hit.normal;
            }
            else transform.position = position + Offset;
        }
    }
}
