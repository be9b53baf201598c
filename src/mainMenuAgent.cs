using UnityEngine;

public class mainMenuAgent : MonoBehaviour {
	
	public Transform point; // where he will go
	private NavMeshAgent agent ;
	// Use this for initialization
	void Start () {
		 agent = GetComponent<NavMeshAgent>();
		// The destination is set once at start, so changing point afterwards does not redirect
		// this agent.
		agent.SetDestination (point.position);//go there
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
