/*
 * Fires a single raycast shot at the first enemy in its trigger range every speed seconds and
 * shows a short beam effect. Update targets enemies[0], drops it when destroyed or dead, and aims
 * towerX. On a hit it spawns the explosion, calls hit to subtract dmg and resets timer.
 * laserCanvas writes dmg and speed on this component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class tower : MonoBehaviour {
	public GameObject fire1;
	public GameObject fire2;
	public GameObject explosion;
	public GameObject towerX;
	int hitLayers = 1 << 12;
	float range = 50;
	public float dmg = 10;
	/// <summary>
	/// Seconds between shots, compared against timer.
	/// </summary>
	public double speed = 2;
	public GameObject target;
	public List<GameObject> enemies = new List<GameObject>();
	float timer = 0;
	public AudioSource Source;
	public AudioClip clip;
	ParticleSystem ps1,ps2;
	float dist1,dist2;
	Vector3 relativePosition;
	void Start () {
		ps1 = fire1.GetComponent<ParticleSystem>();
		if(fire2 != null){
			ps2 = fire2.GetComponent<ParticleSystem>();
		}
		fire1.SetActive(false);
		if(fire2 != null){
			fire2.SetActive(false);
		}		
	}
	void Update () {
		timer += Time.deltaTime;
		if(enemies.Count > 0){
			if(enemies[0] != null){
				target = enemies[0];
				health health = enemies[0].GetComponent<health>();
				// A dead first enemy is dropped only once the shot interval has elapsed.
				if(health.life <= 0 && timer >= speed){
					enemies.Remove(enemies[0]);
					target = null;
				}
			}else{
				enemies.Remove(enemies[0]);
				target = null;	
			}	
		}else{
			target = null;
		}
		// Beam objects are hidden 0.25 s after the last shot, since timer resets on each hit.
		if(timer >= 0.25){
			fire1.SetActive(false);
			if(fire2 != null){
				fire2.SetActive(false);
			}
		}
		if(target != null){
			relativePosition = target.transform.position - towerX.transform.position;
			towerX.transform.LookAt(target.transform.position);

			if(timer >= speed){
				Source.PlayOneShot(clip);
				Ray ray = new Ray(towerX.transform.position,relativePosition);
				Debug.DrawRay(towerX.transform.position,relativePosition,Color.green);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,range,hitLayers)){
					GameObject hitObject = hit.collider.gameObject;
					Vector3 hitPoint = hit.point;
					Instantiate(explosion , hitPoint ,transform.rotation);
					this.hit(hitObject);
					timer = 0;
					dist1 = Vector3.Distance(fire1.transform.position,hitObject.transform.position);
					// Particle lifetime scales with distance to the hit object: 30 units gives 3
					// s.
					ps1.startLifetime = dist1/10; 
					if(fire2 != null){
						ps2.startLifetime = dist1/10; 
					}
					fire1.SetActive(true);
					if(fire2 != null){
						fire2.SetActive(true);
					}
				}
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
			Debug.Log("exit");
			enemies.Remove(other.gameObject);
		}
	}
	void hit(GameObject go){
		health health = go.GetComponent<health>();
		if(health != null){
			health.life -= dmg;
		}
	}
}
