/*
 * On each OnGUI call, casts a ray from the main camera through the mouse and pokes any UnrulyBlock
 * it hits.
 */
using UnityEngine;

public class GameExample : MonoBehaviour
{
    void OnGUI()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, float.MaxValue))
        {
            UnrulyBlock block = hit.collider.gameObject.GetComponent<UnrulyBlock>();
            if (block)
            {
                block.poke();
            }
        }
    }
}
