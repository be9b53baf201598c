using UnityEngine;

/// <summary>
/// Component with no behaviour; it only marks the object it sits on.
/// </summary>
public class mainTurretCanvasScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
