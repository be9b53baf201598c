using UnityEngine;

public class counttrees : MonoBehaviour {
    public Transform[] trees;

	// Use this for initialization
	void Start () {
        // The result includes this object's own transform as well as all of its descendants.
        trees = GetComponentsInChildren<Transform>();
    }

    // Update is called once per frame
    void Update () {
		
	}
}
