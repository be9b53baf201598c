/*
 * Switches the player among three control modes, held in state: 0 is the overview camera with RTS
 * camera and mouse-click scripts, 1 is the archer camera, and 2 pins the hero at the main turret
 * with the turret camera and HUD. Each frame, Stater first reads keys to pick a new state: Alpha1
 * selects 0, Alpha2 selects 1 (in level 11 only after the tutorial's step3), and Space or Alpha3
 * selects 2, but only while the archer reports AtTower. It then applies the full setup for the
 * current state. heroMovedToTurret links state 2 to states 0 and 1, so the hero's move back from
 * the turret happens exactly once.
 */
using UnityEngine;
using UnityEngine.UI;
public class StatesConfigure : MonoBehaviour {

    public GameObject mainTurret;
    public GameObject Player;
    public GameObject terrain;

    public GameObject camera2;
    public GameObject camera3;
    public GameObject cameraArcher;
    public Texture2D deafultCursor;
    public AudioListener tdhero;
    public AudioListener mainturret;
    public Canvas hud1;
    public Canvas hud2;
    public Canvas hud3;
    AudioSource source;
    public AudioClip click;
    public Transform baza;
    public GameObject[] turrets;
    public Transform transform2;
    public Transform transform1;
    /// <summary>
    /// True from the first frame in state 2 until a frame in state 0 or 1 moves the hero back to
    /// transform1 and re-enables its agent.
    /// </summary>
    private bool heroMovedToTurret;
	// Use this for initialization
	void Start () {
        source = GetComponent<AudioSource>();
	    // Starting at 0 means the first Stater call applies the overview setup.
	    state = 0;

    }
	
	// Update is called once per frame
	void Update () {
        
        Stater();
	}
    /// <summary>
    /// 0 overview, 1 archer, 2 turret. Any other value matches none of the blocks below, so only
    /// the else branch (angularSpeed 620, isRunning false) would apply.
    /// </summary>
    [HideInInspector]
    public int state;
    /// <summary>
    /// Key checks run in order 1, 2, then 3/Space, so if several keys are pressed in one frame the
    /// later one wins. After that, every field for the current state is reapplied each frame, which
    /// overwrites changes made elsewhere.
    /// </summary>
    private void Stater()
    {
        // Components are fetched every frame. rtscam1 and rtscam2 may be absent and are
        // null-checked below; the others are used without checks and must exist.
        NavMeshAgent agent = Player.GetComponent<NavMeshAgent>();
        archerVer1 archerMiniController = Player.GetComponent<archerVer1>();
        Animator arnim = Player.GetComponent<Animator>();
        RTSCamera rtscam1 = camera2.GetComponent<RTSCamera>();
        RTSCamera1 rtscam2 = camera2.GetComponent<RTSCamera1>();
        mouseclick2 ms1 = terrain.GetComponent<mouseclick2>();
        mouseclicks ms2 = terrain.GetComponent<mouseclicks>();
        // The state checks keep a repeated press of the active mode's key from replaying the click
        // sound.
        if (Input.GetKeyDown(KeyCode.Alpha1) && state != 0)
        {
            source.PlayOneShot(click);
            state = 0;
        }

        if (Application.loadedLevel == 11)
        {
            // This looks up the object tagged tutorial every frame in level 11, so that object
            // must exist there with a TutorialScript.
            TutorialScript ts = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (Input.GetKeyDown(KeyCode.Alpha2) && ts.step3 && state != 1) {
            // Entering state 1 hides every Canvas and MeshRenderer under each object tagged
            // CanvasTurrets, including the tagged object itself. Nothing in this class turns them
            // back on.
            turrets = GameObject.FindGameObjectsWithTag("CanvasTurrets");
            foreach (GameObject go in turrets)
            {
                Transform[] tr = go.GetComponentsInChildren<Transform>();
                foreach (Transform t in tr)
                {
                    Canvas[] c = t.GetComponentsInChildren<Canvas>();
                    MeshRenderer[] m = t.GetComponentsInChildren<MeshRenderer>();
                    foreach (Canvas canvas in c) { canvas.enabled = false; }
                    foreach (MeshRenderer mesh in m) { mesh.enabled = false; }
                }
            }

            source.PlayOneShot(click);
            state = 1;
            }
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.Alpha2) && state != 1)
            {
                turrets = GameObject.FindGameObjectsWithTag("CanvasTurrets");
                foreach (GameObject go in turrets)
                {
                    Transform[] tr = go.GetComponentsInChildren<Transform>();
                    foreach (Transform t in tr)
                    {
                        Canvas[] c = t.GetComponentsInChildren<Canvas>();
                        MeshRenderer[] m = t.GetComponentsInChildren<MeshRenderer>();
                        foreach (Canvas canvas in c) { canvas.enabled = false; }
                        foreach (MeshRenderer mesh in m) { mesh.enabled = false; }
                    }
                }

                source.PlayOneShot(click);
                state = 1;
            }
        }

        

        // Space and Alpha3 have the same effect. The cursor is hidden once here, while states 0
        // and 1 make it visible again on every frame.
        if (((archerMiniController.AtTower && Input.GetKeyDown(KeyCode.Space)) && state != 2) || ((archerMiniController.AtTower && Input.GetKeyDown(KeyCode.Alpha3)) && state != 2))
        { 
            turrets = GameObject.FindGameObjectsWithTag("CanvasTurrets");
            foreach (GameObject go in turrets)
            {
                Transform[] tr = go.GetComponentsInChildren<Transform>();
                foreach(Transform t in tr)
                {
                    Canvas[] c = t.GetComponentsInChildren<Canvas>();
                    MeshRenderer[] m = t.GetComponentsInChildren<MeshRenderer>();
                    foreach (Canvas canvas in c){ canvas.enabled = false; }
                    foreach (MeshRenderer mesh in m) { mesh.enabled = false; }
                }
            }


            source.PlayOneShot(click);
            state = 2;
            Cursor.visible = false;
        }

 

        // Overview mode turns on the RTS camera scripts and both terrain click scripts, and turns
        // off the turret and both other cameras.
        if (state == 0)
        {
            hud3.enabled = false;
            if(rtscam1 != null)
                rtscam1.enabled = true;
            if(rtscam2 != null)
                rtscam2.enabled = true;
            mainTurret.SetActive(false);
            camera2.SetActive(true);
            camera3.SetActive(false);
            cameraArcher.SetActive(false);
            hud1.enabled = true;
            hud2.enabled = false;
            ms1.enabled = true;
            ms2.enabled = true;
            Cursor.visible = true;
            // Leaving the turret for the overview also frees the hero, as in state 1.
            archerMiniController.InTower = false;
            if(heroMovedToTurret)
            {
                archerMiniController.transform.position = transform1.position;
                archerMiniController.GetComponent<NavMeshAgent>().enabled = true;
                heroMovedToTurret = false;
            }
        }
        if (state == 1)
        {
            // Re-enabled each frame while in state 1; this method never disables it.
            archerMiniController.enabled = true;
            archerMiniController.InTower = false;
            // heroMovedToTurret is set only while manning the turret, so the hero is moved back to
            // transform1 and its NavMeshAgent re-enabled once, on the first frame after leaving
            // state 2.
            if(heroMovedToTurret)
            {
                archerMiniController.transform.position = transform1.position;
                archerMiniController.GetComponent<NavMeshAgent>().enabled = true;
                heroMovedToTurret = false;
            }
           
            // Restores the default cursor texture with its hotspot at the top-left corner.
            Cursor.SetCursor(deafultCursor, Vector2.zero, CursorMode.Auto);
            hud3.enabled = false;

            if (rtscam1 != null)
                rtscam1.enabled = false;
            if (rtscam2 != null)
                rtscam2.enabled = false;

            mainTurret.SetActive(false);
            camera2.SetActive(false);
            
            hud1.enabled = false;
            camera3.SetActive(false);
            cameraArcher.SetActive(true);
            // The agent turns at 120 only in archer mode; the else branch sets 620 for states 0
            // and 2.
            agent.angularSpeed = 120;
            hud2.enabled = true;
            ms1.enabled = false;
            ms2.enabled = false;
            Cursor.visible = true;
        }
        else
        {
            agent.angularSpeed = 620;
            // Outside state 1 the run animation flag is cleared every frame, so the hero stops
            // animating as running.
            arnim.SetBool("isRunning", false);
        }

        if (state == 2)
        {
            if(rtscam1 != null)
                rtscam1.enabled = false;
            if (rtscam2 != null)
                rtscam2.enabled = false;
            archerMiniController.InTower = true;
            // The agent is disabled before the hero is pinned to transform2 on every frame, so the
            // agent does not drive the position. heroMovedToTurret records that states 0 and 1
            // must undo this.
            archerMiniController.GetComponent<NavMeshAgent>().enabled = false;
            archerMiniController.transform.position = transform2.position;
            heroMovedToTurret = true;
            hud3.enabled = true;
            mainTurret.SetActive(true);
            camera2.SetActive(false);
            camera3.SetActive(true);
            cameraArcher.SetActive(false);
            hud1.enabled = false;
            hud2.enabled = false;
            ms1.enabled = false;
            ms2.enabled = false;
            if(Input.GetKeyDown(KeyCode.C))
            {

            }         
        }
    }
}
