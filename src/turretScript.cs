/*
 * Rotates a turret toward transTur's rotation while any enemy-tagged object is in its trigger, and
 * back to its Start rotation when none is. Enemies are added on enter, removed on exit, and
 * dropped once their health is 0 or below.
 */
using UnityEngine;
using System.Collections.Generic;

public class turretScript : MonoBehaviour {

	public Transform transTur;
	public List<GameObject> enemiesList = new List<GameObject>();
	public bool isEmpty;
	Quaternion startRot;
	
	void Start() {
	startRot = transform.rotation;
	}
	
	void Update () {
	if (enemiesList.Count != 0) {
		transform.rotation = Quaternion.Slerp(transform.rotation, transTur.rotation, 0.6f);
		// Iterates a copy so entries can be removed from the list inside the loop.
		foreach(GameObject enemy in enemiesList.ToArray()) {
			health script = (health) enemy.GetComponent(typeof(health));
			if(script.life <= 0) {
				
				enemiesList.Remove(enemy);
			}
		}
	}
	else transform.rotation = Quaternion.Slerp(transform.rotation, startRot, 0.6f);
	}
	
	void OnTriggerEnter(Collider other) {
	    if (other.tag == "enemy") {
	    	enemiesList.Add(other.gameObject);
	    }
	}
	void OnTriggerExit(Collider other) {
	    if (other.tag == "enemy") {
	    	enemiesList.Remove(other.gameObject);
	    }
	}

}
