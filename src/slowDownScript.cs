using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Slows enemies inside its trigger by setting their speed to slowDown; leaving the trigger
/// restores keepSpeed.
/// </summary>
public class slowDownScript : MonoBehaviour {

float UnitSlowSpeed;
public float slowDown = 0.25f;
public List<GameObject> enemies = new List<GameObject>();


void OnTriggerStay(Collider enemy) {
	
	if(enemy.tag == "enemy") {
		agent script = (agent) enemy.gameObject.GetComponent(typeof(agent));
		script.defSpeed = slowDown;
		// OnTriggerStay runs every physics step, so the same enemy is added again and again until
		// it leaves; the list is only used to reapply slowDown.
		enemies.Add(enemy.gameObject);
	}
}

void OnTriggerExit(Collider enemy) {
	if(enemy.tag == "enemy") {
		agent script = (agent) enemy.gameObject.GetComponent(typeof(agent));
		script.defSpeed = script.keepSpeed;
		enemies.RemoveAll(e => e == enemy.gameObject);
	}
}


/// <summary>
/// Reapplies the current slowDown to every tracked enemy still alive; destroyed entries become null
/// and are skipped.
/// </summary>
public void slowUp() {
	for(int i = 0; i < enemies.Count; i++) {
		if(enemies[i] != null) {
			agent script = (agent) enemies[i].GetComponent(typeof(agent));
			script.defSpeed = slowDown;
		}
	}
}

}
