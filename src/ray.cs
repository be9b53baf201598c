/*
 * Fires a barrel along this object's forward axis: each frame it casts a ray from the barrel that
 * ignores layer 8. While the first thing hit is tagged enemy, it plays the shooting animation and
 * shows the particle object. Every 0.5 seconds it subtracts the parent MinigunStatsScript's atk
 * from that enemy's health.
 */
using UnityEngine;

public class ray : MonoBehaviour {
	
	Ray fire;
	public	Transform barrel;
	Animator anim;
	
	public GameObject parti;
	public GameObject target;
	
	int IgnoreMask;
	float inf;
	health life;
	
	AudioSource source;
	public AudioClip shot;
	
	public float timer;
	public float atk;
	
	MinigunStatsScript script;

	void Start () {
		source = GetComponent<AudioSource>();
		inf = 9999;
		IgnoreMask = ~(1<<8);
		parti.SetActive(false);
		
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
	// Read each frame, so a change to the parent's atk applies from the next shot.
	script = GetComponentInParent<MinigunStatsScript>();
	atk = script.atk;
	
	fire = new Ray(barrel.position, (transform.forward));
	Debug.DrawRay(barrel.position, transform.forward * 30, Color.green); 
	
	RaycastHit hit;
	
	if(Physics.Raycast(fire, out hit, inf, IgnoreMask)){
	
	if(hit.collider.tag == "enemy" ) {
	anim.SetBool ("shooting", true);
	Debug.Log(hit.collider.gameObject.name);
	target = hit.collider.gameObject;
	// Read before the shot below, so it hits this enemy and not the one seen last frame.
	if(target != null) {
	life =  (health) target.GetComponent(typeof(health));
	}
	
	
	
	parti.SetActive(true);
	
	// The timer runs only while an enemy is in line and keeps its value otherwise, so after 0.3 s
	// on one target the next is shot 0.2 s after it appears.
	timer += Time.deltaTime;
	if (timer >= 0.5f) {
	timer = 0;
	shoot();
		
		
	}
	}
	
	else {
	anim.SetBool("shooting", false);
	
	
	parti.SetActive(false);
	
	
	}
	}
	else {
	anim.SetBool("shooting", false);
	parti.SetActive(false);
	}
	}
	void shoot() {
		// Damage lands while life is 0 or more, so a target at exactly 0 is still hit.
		if(life.life >= 0) {
			source.PlayOneShot(shot);
			life.life -= atk;
			
			
		}
	}
}
