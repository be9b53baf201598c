/*
 * Moves the object by a random offset up to 2 units long.
 */
using UnityEngine;

public class UnrulyBlock : MonoBehaviour
{
    public void poke()
    {
        transform.position += Random.insideUnitSphere * 2.0f;
    }
}
