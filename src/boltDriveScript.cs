using UnityEngine;

/// <summary>
/// The enemy's crossbow bolt: agent.crossBow fires it and sets dmg. It flies forward from where it
/// was fired and takes dmg from the health of the player it hits.
/// </summary>
public class boltDriveScript : MonoBehaviour {

	public float dmg;
	public float speed = 30f;

	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			other.GetComponent<archerVer1> ().health -= dmg;
			Destroy (this.gameObject);
		}
	}
}
