using UnityEngine;

public class enabelcanvs : MonoBehaviour {
	public GameObject go;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Each Cancel press flips the panel between shown and hidden.
		if (Input.GetButtonDown ("Cancel")) {
						if (go.active) {
								go.SetActive (false);
						} else {
								go.SetActive (true);
						}
				}
	}
}
