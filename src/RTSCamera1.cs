using UnityEngine;

public class RTSCamera1 : MonoBehaviour
{
    public float ScrollSpeed;
    private AudioSource source;
    public AudioClip click;
    float i;
    float n;
    float y;
    float d;
    float x;
    private Transform mainCamera;
    private Vector3 position;
    public bool canScroll;

    void Start()
    {
        canScroll = true;
        mainCamera = gameObject.GetComponent<Transform>();
        source = GetComponent<AudioSource>();
    }

    //logika działania kamery RTS
    void Update()
    {
        ScrollingTool();

        position = GetComponent<Transform>().position;
        // The Inspector value is replaced every frame: speed grows with height, e.g. y = 5 gives
        // 15 units per second.
        ScrollSpeed = position.y + 10;

        // The right edge is the last 1% of the screen width. Movement stops once local x passes 0,
        // so it can overshoot by one frame's step.
        if (Input.mousePosition.x >= Screen.width * 0.99f)
        {
            if (transform.localPosition.x <=0)
            {
                // A click plays every 0.12 s of movement; the timer resets whenever movement
                // stops.
                i += Time.deltaTime;
                if (i > 0.12f)
                {
                    i = 0f;
                    source.PlayOneShot(click,0.3f);
                }
                transform.Translate(Vector3.right * Time.deltaTime * ScrollSpeed, Space.Self);
            }
            else
                i = 0f;
        }
        else
            i = 0f;
        if (Input.mousePosition.x <= Screen.width * 0.01)
        {
            // The left limit is local x = -60.
            if (transform.localPosition.x >= -60)
            {
                y += Time.deltaTime;
                if (y > 0.12f)
                {
                    y = 0f;
                    source.PlayOneShot(click, 0.3f);
                }
                transform.Translate(Vector3.left * Time.deltaTime * ScrollSpeed, Space.Self);
            }
            else
                y = 0f;
        }
        else
            y = 0f;

        if (Input.GetAxis("Mouse ScrollWheel") < 0 && canScroll) // back
        {
            if (transform.localPosition.z >= -1)
            {
                // x counts frames, not time. Both zoom directions share it and it is never reset,
                // so a click plays every 6 frames of wheel input.
                x++;
                if (x >= 6)
                {
                    source.PlayOneShot(click, 0.3f);
                    x = 0;
                }
                transform.Translate(Vector3.back * Time.deltaTime * ScrollSpeed, Space.Self);
            }
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && canScroll) // forward
        {
            if (transform.localPosition.z <= 20)
            {
                x++;
                if (x >= 6)
                {
                    source.PlayOneShot(click, 0.3f);
                    x = 0;
                }
                transform.Translate(Vector3.forward * Time.deltaTime * ScrollSpeed, Space.Self);
            }
        }
    }

    private void ScrollingTool()
    {
        // Zoom is off while the cursor is in the bottom-left region, e.g. x ≤ 480 and y ≤ 378 on a
        // 1920×1080 screen.
        if (Input.mousePosition.x <= Screen.width * 0.25f && Input.mousePosition.y <= Screen.height * 0.35f)
        {
            canScroll = false;
        }
        else
            canScroll = true;
    }
}
