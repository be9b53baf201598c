using UnityEngine;

/// <summary>
/// Holds two colours set in the inspector.
/// </summary>
public class colors : MonoBehaviour {

    public Color color1;
    public Color color2;
    // Use this for initialization
    void Start () {
	
	}
	
    // Update is called once per frame
	void Update () {
	
	}
}
