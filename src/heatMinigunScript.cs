using UnityEngine;

public class heatMinigunScript : MonoBehaviour {
    [HideInInspector]
    public float heat;
    public GameObject minigun;

	
	// Update is called once per frame
	void Update () {
	    // Heat cools at 30 units per second only while the minigun object is inactive, and can go
	    // slightly below zero on the last frame.
	    if(!minigun.active && heat > 0)
        {

            heat -= Time.deltaTime*30;
            
        }
	}
}
