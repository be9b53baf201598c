/*
 * Keeps four child objects on the +x, −x, +z and −z local axes at col's current radius every
 * frame. It also spins this object about its up axis at 7.5 degrees per second per unit of radius,
 * so radius 2 gives 15 degrees per second.
 */
using UnityEngine;

public		class rotateObject : MonoBehaviour {

	private		float radius;
	private		float rotateSpeed;
	public		GameObject ps1;
	public		GameObject ps2;
	public		GameObject ps3;
	public		GameObject ps4;
	public		SphereCollider col;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The radius is read every frame, so a collider that grows, like the acid sphere, moves
		// the children outward.
		radius = col.radius;
		ps1.transform.localPosition = new Vector3(radius, 0f, 0f);
		ps2.transform.localPosition = new Vector3(-radius, 0f, 0f);
		ps3.transform.localPosition = new Vector3(0f, 0f, radius);
		ps4.transform.localPosition = new Vector3(0f, 0f, -radius);
		rotateSpeed = radius * 7.5f;
		transform.Rotate (Vector3.up * Time.deltaTime * rotateSpeed);

	}
}
