/*
 * Pans the camera along its local X axis when the mouse touches a screen edge, and zooms along
 * local Z with the scroll wheel. Each direction is bounded by a local-position check. A quiet
 * click plays periodically while the camera moves. Speed grows with height, because ScrollSpeed is
 * recomputed every frame from y. ScrollingTool runs first each frame and blocks wheel zoom while
 * the cursor is in the lower-left screen area.
 */
using UnityEngine;

public class RTSCamera1 : MonoBehaviour
{
    public float ScrollSpeed;
    private AudioSource source;
    public AudioClip click;
    /// <summary>
    /// Each timer sums seconds of continuous edge panning, fires a click once past 0.12, and resets
    /// to 0 whenever that push stops.
    /// </summary>
    float rightClickTimer;
    float upClickTimer;
    float leftClickTimer;
    float downClickTimer;
    float zoomClickCount;
    private Transform mainCamera;
    private Vector3 position;
    /// <summary>
    /// Public, but ScrollingTool overwrites it every frame.
    /// </summary>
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
        // Example: camera at y = 5 gives 15 units per second.
        ScrollSpeed = position.y + 10;

        // The right edge is the last 1% of the width, so on a 1920-pixel screen x ≥ 1900.8. The
        // bound is checked before moving, so local x can end one frame's step past 0.
        if (Input.mousePosition.x >= Screen.width * 0.99f)
        {
            if (transform.localPosition.x <=0)
            {
                rightClickTimer += Time.deltaTime;
                if (rightClickTimer > 0.12f)
                {
                    rightClickTimer = 0f;
                    source.PlayOneShot(click,0.3f);
                }
                transform.Translate(Vector3.right * Time.deltaTime * ScrollSpeed, Space.Self);
            }
            else
                rightClickTimer = 0f;
        }
        else
            rightClickTimer = 0f;
        // Mirror of the right edge, with the lower bound at local x −60.
        if (Input.mousePosition.x <= Screen.width * 0.01)
        {
            if (transform.localPosition.x >= -60)
            {
                leftClickTimer += Time.deltaTime;
                if (leftClickTimer > 0.12f)
                {
                    leftClickTimer = 0f;
                    source.PlayOneShot(click, 0.3f);
                }
                transform.Translate(Vector3.left * Time.deltaTime * ScrollSpeed, Space.Self);
            }
            else
                leftClickTimer = 0f;
        }
        else
            leftClickTimer = 0f;

        // Zoom is limited to local z between −1 and 20; as with panning, the check comes before
        // the move.
        if (Input.GetAxis("Mouse ScrollWheel") < 0 && canScroll) // back
        {
            if (transform.localPosition.z >= -1)
            {
                // zoomClickCount counts frames, not time. Both zoom directions share it and it is never reset,
                // so a click plays every 6 frames of wheel input.
                zoomClickCount++;
                if (zoomClickCount >= 6)
                {
                    source.PlayOneShot(click, 0.3f);
                    zoomClickCount = 0;
                }
                transform.Translate(Vector3.back * Time.deltaTime * ScrollSpeed, Space.Self);
            }
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && canScroll) // forward
        {
            if (transform.localPosition.z <= 20)
            {
                zoomClickCount++;
                if (zoomClickCount >= 6)
                {
                    source.PlayOneShot(click, 0.3f);
                    zoomClickCount = 0;
                }
                transform.Translate(Vector3.forward * Time.deltaTime * ScrollSpeed, Space.Self);
            }
        }
    }

    private void ScrollingTool()
    {
        // Blocked region example: on a 1920×1080 screen, x ≤ 480 and y ≤ 378.
        if (Input.mousePosition.x <= Screen.width * 0.25f && Input.mousePosition.y <= Screen.height * 0.35f)
        {
            canScroll = false;
        }
        else
            canScroll = true;
    }
}
