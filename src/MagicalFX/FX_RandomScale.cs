/*
 * At start, the current scale is multiplied once by a random factor between ScaleMin and ScaleMax;
 * a factor of 0.5 halves it.
 */
using UnityEngine;

namespace MagicalFX
{
    //Object size
    public class FX_RandomScale : MonoBehaviour
    {

        public float ScaleMin =0;
        public float ScaleMax = 1;

        void Start()
        {

            transform.localScale *=UnityEngine.Random.Range(ScaleMin,ScaleMax);

        }


        void Update()
        {

        }
    }
}
