/*
 * Moves Turret up and down in a loop while enemies are in its trigger range, and each landing
 * damages every listed enemy at once. Start places Turret one unit above the base. Update raises
 * it at speed1 to pos1, then drops it at speed2 to pos2, where it spawns an impact prefab, applies
 * dmg and plays clip. With no enemies it stays where it is.
 */
using System.Collections.Generic;
using UnityEngine;

public class transformTurret : MonoBehaviour {
	public GameObject Turret;
	public GameObject hitPrefab1;
	public GameObject hitPrefab2;
	public GameObject hitPrefab3;
	public GameObject hitPrefab4;
	public GameObject hitPrefab5;
	public GameObject hitPrefab6;
	public GameObject hitPrefab7;
	public GameObject hitPrefab8;
	public GameObject hitPrefab9;
	public float speed1;
	public float speed2;
	public float dmg;
	bool isUp;
	Vector3 pos1;
	Vector3 pos2;
	SphereCollider rangeCollider;
	public List<GameObject> enemies = new List<GameObject>();
    public AudioSource source;
    public AudioClip clip;
	void Start () {
		// Turret starts at pos1, so the first frame with enemies sets isUp and begins the drop.
		Turret.transform.position = transform.position + new Vector3(0 , 1 , 0);
		pos1 = new Vector3(Turret.transform.position.x , transform.position.y + 1 , Turret.transform.position.z);
		pos2 = new Vector3 (Turret.transform.position.x , transform.position.y , Turret.transform.position.z);
	}
	void Update () {
		for(int i=0;i<enemies.Count;i++){
			if(enemies[i] == null){
				enemies.Remove(enemies[i]);
			}
		}
		if(enemies.Count > 0){
		// Exact equality works because MoveTowards lands exactly on its target once the step
		// covers the remaining distance.
		if(Turret.transform.position == pos1){
			isUp = true;
		}else{
			if(Turret.transform.position == pos2){
				rangeCollider = GetComponent<SphereCollider>();
				// The prefab is chosen by this object's own collider radius: 6 gives hitPrefab1,
				// up to 14 giving hitPrefab9; any other radius spawns nothing.
				if(rangeCollider.radius == 6){
					Instantiate(hitPrefab1 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab1.transform.rotation);
				}else if(rangeCollider.radius == 7){
					Instantiate(hitPrefab2 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab2.transform.rotation);
				}else if(rangeCollider.radius == 8){
					Instantiate(hitPrefab3 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab3.transform.rotation);
				}else if(rangeCollider.radius == 9){
					Instantiate(hitPrefab4 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab4.transform.rotation);
				}else if(rangeCollider.radius == 10){
					Instantiate(hitPrefab5 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab5.transform.rotation);
				}else if(rangeCollider.radius == 11){
					Instantiate(hitPrefab6 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab6.transform.rotation);
				}else if(rangeCollider.radius == 12){
					Instantiate(hitPrefab7 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab7.transform.rotation);
				}else if(rangeCollider.radius == 13){
					Instantiate(hitPrefab8 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab8.transform.rotation);
				}else if(rangeCollider.radius == 14){
					Instantiate(hitPrefab9 , transform.position +new Vector3(0, 0.1f, 0) , hitPrefab9.transform.rotation);
				}
				// The loop runs backwards so removing an entry does not skip the next one; enemies
				// already at zero life are removed instead of damaged.
				for(int i=enemies.Count-1;i >= 0;i--){
					if(enemies[i] == null){
						enemies.Remove(enemies[i]);
					}else{
						if(enemies[i] != null){
							health health = enemies[i].GetComponent<health>();
							if(health.life <= 0){
								enemies.Remove(enemies[i]);
							}else{
								health.life -= dmg;
							}
						}
					}
				} 
				// Clearing isUp starts the rise back to pos1.
				isUp = false;
                source.PlayOneShot(clip);
			}
		}
		if(isUp == false){
			Turret.transform.position = Vector3.MoveTowards(Turret.transform.position, pos1, Time.deltaTime * speed1);
		}else{
			Turret.transform.position = Vector3.MoveTowards(Turret.transform.position, pos2, Time.deltaTime * speed2);
		}
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "enemy"){
			enemies.Add(other.gameObject);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.tag == "enemy"){
			enemies.Remove(other.gameObject);
		}
	}
}
