/*
 * Registers this object in the smoke list of the nearest parent minigun at startup.
 */
using UnityEngine;

public class AddToMinigunListSmoke : MonoBehaviour {


	// Use this for initialization
	void Start () {
        minigun mg = GetComponentInParent<minigun>();
        mg.smoke.Add(gameObject);
        
	}
	

}
