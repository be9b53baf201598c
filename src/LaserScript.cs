using UnityEngine;

public class LaserScript : MonoBehaviour {

	private AudioSource source;

	public ParticleSystem laser ;
	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource>();
		laser.Stop ();
	}
	/// <summary>
	/// Deals 1.5 per physics step while overlapping; at a 0.02 s fixed step that is 75 per second.
	/// </summary>
	void OnTriggerStay (Collider other){//if item collide to laser beam - it get dmg & sound plays
		if (other.tag == "enemy") {
			health scrip = other.gameObject.GetComponent <health>();
			scrip.life -= 1.5f ;//power of damage
			// Beam and sound stop once the target's life reaches zero.
			if(scrip.life <= 0){
			laser.Stop();
				source.enabled = false ;}
			else{
			laser.Play ();
				source.enabled = true;}}
	}
	void OnTriggerExit (Collider other){//on stopping collide
		if (other.tag == "enemy") {
		source.enabled = false;
		laser.Stop ();
		}
	}
}
