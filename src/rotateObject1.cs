/*
 * Pulses a sphere collider's radius between about 0.3 and 0.5, places four objects in a cross at
 * that distance on the local x and z axes, and spins this object about its up axis faster as the
 * radius grows. The radius is stepped before it is read, so each frame's layout and speed follow
 * the current collider.
 */
using UnityEngine;

public class rotateObject1 : MonoBehaviour
{
    float radius;
    float rotateSpeed;
    public GameObject ps1;
    public GameObject ps2;
    public GameObject ps3;
    public GameObject ps4;
    public GameObject buffMain;
    public SphereCollider col;
    bool radUp;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        RadiusFlowing();
        radius = col.radius;

        ps1.transform.localPosition = new Vector3(radius, 0, 0);
        ps2.transform.localPosition = new Vector3(-radius, 0, 0);
        ps3.transform.localPosition = new Vector3(0, 0, radius);
        ps4.transform.localPosition = new Vector3(0, 0, -radius);
        // At radius 0.5 this gives 0.5 × 7.5 × 23 = 86.25 degrees per second; at 0.3 it gives
        // 51.75.
        rotateSpeed = (radius * 7.5f) * 23;
        transform.Rotate(Vector3.up * Time.deltaTime * rotateSpeed);
    }
    void RadiusFlowing()
    {
        if (!radUp)
        {
            col.radius += Time.deltaTime;
            if (col.radius >= 0.5f)
            {
                radUp = true;
            }
        }
        // Both checks run in the same call, so on the frame the direction flips, the radius also
        // takes one step back.
        if (radUp)
        {
            col.radius -= Time.deltaTime;
            if (col.radius <= 0.3f)
            {
                radUp = false;
            }
        }
    }
}
