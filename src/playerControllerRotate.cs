/*
 * Rotates the object sideways and tilts the camera with the mouse, and raises or lowers the object
 * with the scroll wheel, only while the upgrade panel is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerControllerRotate : MonoBehaviour
{
    public float czuloscMyszki =3, zakresMyszyGoraDol = 90, myszGoraDol;
    public float scrollSensivity = 3f;
	public Camera mainCam;
    public bool isMoving;
    public GameObject upgradePanel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (upgradePanel.activeSelf)
        {
            isMoving = false;
        }
        else
        {
            isMoving = true;
        }

        if (isMoving)
        {
            myszka();
        }
        
    }

    void myszka()
    {
        float myszLewoPrawo = Input.GetAxis("Mouse X") * czuloscMyszki;
        transform.Rotate(0, myszLewoPrawo, 0);

        // Subtracting makes mouse-up tilt the camera up; the pitch stays within plus or minus the
        // range, 90 degrees by default.
        myszGoraDol -= Input.GetAxis("Mouse Y") * czuloscMyszki;
        myszGoraDol = Mathf.Clamp(myszGoraDol, -zakresMyszyGoraDol, zakresMyszyGoraDol);

        mainCam.transform.localRotation = Quaternion.Euler(myszGoraDol , 0, 0);

        // Scroll speed drops to 1 near the ground, below height 0.5, and is otherwise 25,
        // replacing the inspector value.
        if (transform.localPosition.y < 0.5)
            scrollSensivity = 1;
        else scrollSensivity = 25f;

        if (Input.GetAxis("Mouse ScrollWheel") > 0f)
        {
            // Height is checked before moving, so one frame can overshoot slightly past 10 or
            // below 0.
            if (transform.localPosition.y <= 10)
            {
                transform.Translate(Vector3.up * Time.deltaTime * scrollSensivity);
            }
        }
        if (Input.GetAxis("Mouse ScrollWheel") < 0f)
        {
            if (transform.localPosition.y >= 0)
            {
                transform.Translate(Vector3.down * Time.deltaTime * scrollSensivity);
            }
        }
    }
    
    
}
