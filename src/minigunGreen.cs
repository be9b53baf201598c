/*
 * Spins up a rotating-barrel gun against the first enemy in its trigger range and fires rapid
 * raycast hits once the barrel reaches full speed. Trigger callbacks maintain the enemies list.
 * Update targets enemies[0] and drops it when it is destroyed or at zero life. It also ramps the
 * spin value x and fires no more often than every speed seconds, and hit applies damage and spawns
 * an impact effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class minigunGreen : MonoBehaviour {
	float timer;
	float x;
	public GameObject target;
	public List<GameObject> shoot = new List<GameObject>();
	public List<GameObject> smoke = new List<GameObject>();
	public GameObject barrel;
	public GameObject tow;
	public List<GameObject> enemies = new List<GameObject>();
	public GameObject hit1;
	public GameObject hit2;
	/// <summary>
	/// Layer mask selecting only layer 12 for the raycast.
	/// </summary>
	int hitLayers = 1 << 12;
	public float dmg = 1;
	public float speed = 0.05f;
	float range = 500;
	public AudioSource source;
	public AudioClip fire;
	Vector3 hitPoint;
	Vector3 relativePosition;
	Vector3 relativePositionX;
	Quaternion paczam1,paczam2;
	/// <summary>
	/// Particles start stopped so muzzle effects show only while firing.
	/// </summary>
	void Start () {
		foreach(GameObject shot in shoot){
			ParticleSystem ps = shot.GetComponent<ParticleSystem>();
			ps.Stop();	
		}
		foreach(GameObject smoke1 in smoke){
			ParticleSystem ps = smoke1.GetComponent<ParticleSystem>();
			ps.Stop();
		}
	}
	void Update () {
		timer += Time.deltaTime;
		if(enemies.Count > 0){
			if(enemies[0] != null){
				target = enemies[0];
				health health = enemies[0].GetComponent<health>();
				if(health.life <= 0){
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
		if(target != null){
			// Spin-up: x rises 0.5 per frame, so it takes 60 frames from rest to reach the cap of
			// 30 before firing starts; the else branch lowers it the same way.
			x += 0.5f;
				barrel.transform.Rotate(Vector3.back * Time.deltaTime * x * 50);
			if(x >= 30){
				x = 30;
				barrel.transform.Rotate(Vector3.back * Time.deltaTime * x * 25);
				foreach(GameObject go in shoot){
					ParticleSystem ps = go.GetComponent<ParticleSystem>();
					ps.Play();
				}
				relativePositionX = target.transform.position - transform.position;
				Ray ray = new Ray(transform.position ,relativePositionX);
				RaycastHit hit;
				// Sound, damage and the timer reset happen only when the ray hits something on
				// layer 12 and at least speed seconds have passed (0.05 s by default).
				if(Physics.Raycast(ray,out hit,range,hitLayers) && timer >= speed ){
						source.PlayOneShot(fire);
						hitPoint = hit.point;
						this.hit(hit.collider.gameObject);
						timer = 0;
						barrel.transform.Rotate(Vector3.back * Time.deltaTime * x * 25);    
				}
				foreach(GameObject go in smoke){
					ParticleSystem ps = go.GetComponent<ParticleSystem>();
					ps.Play();
				}   
			}
			// The body turns only around the vertical axis by keeping its own height, while tow
			// aims fully at the target.
			relativePosition = new Vector3(target.transform.position.x , transform.position.y , target.transform.position.z);
			transform.LookAt(relativePosition);
			tow.transform.LookAt(target.transform.position);
		}else{
			x -= 0.5f;
			if(x <= 0){
				x = 0;
			}
			barrel.transform.Rotate(Vector3.back * Time.deltaTime * x * 50);
			foreach(GameObject go in shoot){
				ParticleSystem ps = go.GetComponent<ParticleSystem>();
				ps.Stop();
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
	void hit(GameObject go){
		health health = go.GetComponent<health>();
		// Targets with health take dmg and get hit2; anything else on the layer gets hit1.
		if(health != null){  
			health.life -= dmg; 
			Instantiate(hit2 , hitPoint , transform.rotation);
		}else{
			Instantiate(hit1 , hitPoint , transform.rotation);
		}

	}
}
