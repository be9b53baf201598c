/*
 * Fires a cannonball automatically every four seconds and lets the player re-aim the cannon by
 * clicking it. Each frame, Update reads the state from StatesConfigure on the terrain-tagged
 * object. In state 0, a click on this cannon steps a three-click tilt cycle on cannonState, and
 * followMe eases the barrel toward that pose. Update also turns the power canvas toward the
 * state's camera, shows the shot timer on the slider, runs shoot, and clears the shooting flag 0.3
 * seconds after a shot sets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class cannonshotScript : MonoBehaviour {

    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;

    public GameObject cannonballPrefab;
    public GameObject SpawnObj;
    public GameObject parti;
    public Transform armata;
    public Transform cannonState;
    public float Force;
    private float timer;
    private float timer2;
    private Animator anim;
    public Slider power;
    public Canvas canv;
    private RectTransform powerTransform;
    private int cannonMask;
    public int i;
    private AudioSource source;
    public AudioClip shot;
    public AudioClip move;
    private float infinity = 9999;



    void Start()
    {
        camera1 = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>().camera2;
        camera2 = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>().cameraArcher;
        camera3 = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>().camera3;
        i = 0;
        // Only bit 15 is set, so the click raycast hits colliders on layer 15 alone.
        cannonMask = (1 << 15);
        anim = GetComponentInParent<Animator>();
        source = GetComponent<AudioSource>();
    }

    void Update()
    {

        StatesConfigure st = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>();

        if(st.state == 0)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // The raycast is tested first, so hit.collider is read only after a hit; the last
            // check keeps a click on another cannon on this layer from turning this one.
            if (Physics.Raycast(ray, out hit, infinity, cannonMask) && Input.GetButtonDown("Fire1") && hit.collider.gameObject == this.gameObject)
            {
                source.PlayOneShot(move, 0.3f);

                if (Application.loadedLevel == 11)
                {
                    TutorialScript tut = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
                    if (tut != null && tut.step7_2 == false)
                    {
                        tut.step7_2 = true;
                        tut.obj7_2.SetActive(true);
                    }
                }
                
                // Clicks cycle i through 1, 2 and 3. The first two each turn cannonState 15
                // degrees about its local left axis, and the third turns it back 30 degrees and
                // resets i to 0, restoring the starting aim.
                i = i + 1;
                if (i == 1)
                {
                    cannonState.Rotate(Vector3.left * 15f, Space.Self);
                }
                if (i == 2)
                {
                    cannonState.Rotate(Vector3.left * 15f, Space.Self);
                }
                if (i == 3)
                {
                    cannonState.Rotate(Vector3.right * 30f, Space.Self);
                    i = 0;
                }
            }
        }   
        

        powerTransform = canv.GetComponent<RectTransform>();
        if(st.state == 0){
            powerTransform.LookAt(camera1.transform);
        }
        if (st.state == 1)
        {
            powerTransform.LookAt(camera2.transform);
        }
        if (st.state == 2)
        {
            powerTransform.LookAt(camera3.transform);
        }
        power.value = timer;
        shoot();
        followMe();
        if (anim.GetBool("shooting"))
        {
            timer2 += Time.deltaTime;
            if (timer2 >= 0.3f)
            {
                anim.SetBool("shooting", false);
                timer2 = 0f;
            }
        }

    }


    /// <summary>
    /// Fires once timer reaches 4 seconds. With timer at 3.98 and a 0.03-second frame, it becomes
    /// 4.01, the cannon fires, and timer resets to 0, dropping the overshoot.
    /// </summary>
    private void shoot()
    {

        timer += Time.deltaTime;
        if (timer >= 4)
        {
            Instantiate(parti, transform.position, Quaternion.identity);
            source.PlayOneShot(shot, 0.6f);

            GameObject clone = Instantiate(cannonballPrefab, transform.position + transform.forward, Quaternion.identity);
           
            clone.GetComponent<Rigidbody>().AddForce(transform.forward * Force, ForceMode.Impulse);
            // Replaces selfDestroy's default atk with the balance value from the object named
            // Terrain; the prefab needs a Rigidbody and a selfDestroy.
            BalanceScript bal = GameObject.Find("Terrain").GetComponent<BalanceScript>();

            float atk = bal.CanonMaxDMGPerSec;
            selfDestroy shellScript = clone.GetComponent<selfDestroy>();
            shellScript.atk = atk;

            timer = 0;
            anim.SetBool("shooting", true);
        }
    }

    /// <summary>
    /// Each call closes 5 percent of the remaining angle to cannonState, so a new aim is reached
    /// over many frames.
    /// </summary>
    void followMe(){

        transform.rotation = Quaternion.Slerp(transform.rotation, cannonState.rotation, 0.05f);
    }
}
