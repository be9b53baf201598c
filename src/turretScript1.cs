using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Points the turret at the earliest-entered live enemy in range and reports whether the trigger is
/// empty.
/// </summary>
public class turretScript1 : MonoBehaviour {
	
	Transform turret;
	
	public List<GameObject> enemiesList;
	
	/// <summary>
	/// insideCount counts enter and exit events separately from the list, so enemies that die
	/// inside the range still count in insideCount until they leave it.
	/// </summary>
	int insideCount;
	
	public bool isEmpty;
	
	void Start() {
		insideCount = 0;
		turret = GetComponent<Transform>();
	}
	
	void Update () {
		foreach(GameObject enemy in enemiesList.ToArray()) {
			health script = (health) enemy.GetComponent(typeof(health));
			if(script.life <= 0) {
				
				enemiesList.Remove(enemy);
			}
		}
		checker();
		if (enemiesList.Count != 0) {
			turret.LookAt(enemiesList[0].transform);

		}
	}
/// <summary>
/// Enemies are added in order of entry, so enemiesList[0] is the oldest target still alive.
/// </summary>
void OnTriggerEnter(Collider other) {
	    if (other.tag == "enemy") {
	    	insideCount++;
	    	enemiesList.Add(other.gameObject);
	    }
	}
	
	 void OnTriggerExit(Collider other) {
	    if (other.tag == "enemy") {
	    	insideCount--;
	    	
	    	enemiesList.Remove(other.gameObject);
	    }
	}
void checker(){
	if(insideCount==0){
		isEmpty=true;
	}
	else{
	isEmpty=false;
	}
}
}
