/*
 * Trigger zone that sets the Player's archerVer1.AtTower on entry and clears it on exit unless
 * InTower is set; stage eight of TutorialScript reads both flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class changer3 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            archerVer1 archer = other.gameObject.GetComponent<archerVer1>();
            archer.AtTower = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            archerVer1 archer = other.gameObject.GetComponent<archerVer1>();
            // While InTower is true, leaving the zone keeps AtTower set.
            if (archer.InTower == false)
            {
                archer.AtTower = false;
            }
        }
    }
}
