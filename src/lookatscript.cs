using UnityEngine;

/// <summary>
/// Turns this UI element toward mainCamera every frame; mainCamera must be assigned in the
/// Inspector.
/// </summary>
public class lookatscript : MonoBehaviour {
	private RectTransform rectTransform;
	public Camera mainCamera;
	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform> ();
	}
	
	// Update is called once per frame
	void Update () {
		rectTransform.LookAt (mainCamera.transform.position);
	}
}
