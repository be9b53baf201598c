/*
 * At start, one copy of the Skill prefab is spawned Distance units in front of this object and
 * Offset units along its right axis. The copy is then turned so its forward axis points along that
 * right axis.
 */
using UnityEngine;

namespace MagicalFX
{
    /// <summary>
    /// Raising stone wall
    /// </summary>
    public class RaisingWall : MonoBehaviour
    {

        public GameObject Skill;
        public float Offset =-7;
        public float Distance =2;
        


        void Start()
        {

            //Auto offset for spawning rocks
            if (Skill != null)
            {

                FX_SpawnDirection skill = Skill.GetComponent<FX_SpawnDirection>();
                if (skill)
                {
                    // This centres the row on the caster: a Number of 10 gives an Offset of -5, so
                    // the row starts five units to the left.
                    Offset = -(skill.Number / 2);
                }

            }

            Raising();
        }

        void Raising()
        {
            if (Skill != null)
            {
                GameObject instance = Instantiate(Skill, transform.position + transform.forward * Distance + transform.right * Offset, Skill.transform.rotation);         //Spawn skill
                instance.transform.forward = transform.right;                                                                                                                   //Customize direction
            }
        }
    }
}
