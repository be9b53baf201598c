using UnityEngine;

public class MinigunStatsScript : MonoBehaviour {


	public float atk;

	// Use this for initialization
	void Start () {
		// Overrides any value set in the Inspector.
		atk = 10f; 	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
