/*
 * Registers this object in the shoot list of the nearest parent minigun at startup.
 */
using UnityEngine;

public class AddToMinigunListShoot : MonoBehaviour {


	// Use this for initialization
	void Start () {
        minigun mg = GetComponentInParent<minigun>();
        mg.shoot.Add(gameObject);
        
	}
	
}
