/*
 * Drives a bolt whose damage is copied from the player's dmgsuma when it is created, and which is
 * launched with an impulse of 250 along its forward axis. On touching an enemy that has health, it
 * subtracts that damage and gives the player 50 experience.
 */
using UnityEngine;

public class boltScript : MonoBehaviour {

	public AudioClip gotShot;
	public float dmg;
	private float lifeAfterHit;
	private bool zniwa;		
	private int blessLVL;		

	Rigidbody rb;

	// Use this for initialization
	void Awake () {	
	
		archerVer1 _forDmg = GameObject.FindWithTag ("Player").GetComponent<archerVer1> ();
		dmg = _forDmg.dmgsuma;
	}

	void Start () {
	
		rb = GetComponent<Rigidbody>();
		rb.AddForce (transform.forward * 250f, ForceMode.Impulse);

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter (Collider other){
				
		if (other.tag == "enemy") {

			archerVer1 _xp = GameObject.FindWithTag("Player").GetComponent<archerVer1>();
			health _HP = other.gameObject.GetComponent<health>();

			if (_HP != null && _xp != null ) {
				Debug.Log(dmg.ToString());
				lifeAfterHit = _HP.life - dmg;
	
				// Destroy is deferred to the end of the frame, so the damage and experience below
				// still apply. For example, 30 life and 40 damage leaves -10.
				if (lifeAfterHit<=0 && _HP.life >= 0) {
					Destroy (this.gameObject);
				}
				_HP.life-=dmg;
				_xp.allExp+=50;
				_xp.exp+=50;
			}

			Destroy(this.gameObject);
			

		}

	
		 if (other.tag != "Player") {
			Destroy (this.gameObject);
		}
	}
}
