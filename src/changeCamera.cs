/*
 * Switches between two cameras and toggles a canvas using number keys polled each frame. Keys 1
 * and 2 activate cam1 and show the cursor, 3 activates cam3 and hides it, 4 hides the canvas, and
 * 5 shows it.
 */
using UnityEngine;

public class changeCamera : MonoBehaviour {

    public GameObject cam1;
    public GameObject cam3;
    public GameObject canvas;
    public bool kursorOn;
	// Use this for initialization
	void Start () {
        cam1.SetActive(true);
        cam3.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        
        // GetKey is true on every frame a key is held, so these settings are reapplied while it
        // stays down. kursorOn mirrors Cursor.visible.
        if(Input.GetKey(KeyCode.Alpha1))
        {
            cam1.SetActive(true);
            cam3.SetActive(false);
            Cursor.visible = true;
            kursorOn = true;
        }
        if (Input.GetKey(KeyCode.Alpha2))
        {
            cam1.SetActive(true);
            cam3.SetActive(false);
            Cursor.visible = true;
            kursorOn = true;
        }
        if (Input.GetKey(KeyCode.Alpha3))
        {
            cam1.SetActive(false);
            cam3.SetActive(true);
            Cursor.visible = false;
            kursorOn = false;
        }
        if (Input.GetKey(KeyCode.Alpha4))
        {
            canvas.SetActive(false);
        }
        if (Input.GetKey(KeyCode.Alpha5))
        {
            canvas.SetActive(true);
        }

    }
}
