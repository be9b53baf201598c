/*
 * Tracks an enemy's life, keeps its world-space health bar facing a camera chosen from
 * StatesConfigure.state, and handles death. When life reaches 0, Life hides the bar and disables
 * navigation, and optionally the Animator and the agent script. It awards howMuchGold once, swaps
 * the carried shield and sword for drop prefabs, and destroys the object 7 seconds later. Update
 * re-selects the camera every frame so the bar turns toward the current one, while the canvas
 * worldCamera is set only in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class health : MonoBehaviour {
	public float life = 1000;
	private Slider healthBar;
	private Canvas healthBarCanvas;
	private GameObject MainCamera;
	private RectTransform canvastransform;
	private Animator anim;
    private NavMeshAgent agent;
    private float timer;
    public AudioClip die;
    public GameObject shield;
    public GameObject cloneshield;
    public GameObject sword;
    public GameObject clonesword;
    private bool dropped;
    /// <summary>
    /// When false, the Animator is left running after death.
    /// </summary>
    public bool turnOffAnim = true;
    private agent script;
    public int howMuchGold;
    /// <summary>
    /// When set, death also sets the isDead animation flag, disables the BoxCollider and makes the
    /// Rigidbody kinematic, repeated every frame while dead.
    /// </summary>
    public bool turnOffColider = false;
	public GameObject CamM;
	public GameObject CamMT;
	public GameObject CamA;
    // Use this for initialization
    void Start () {
	
		script = GetComponent<agent> ();
		this.agent = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		StatesConfigure states = GameObject.Find ("Terrain").GetComponent<StatesConfigure> ();

		if (states != null) {
			// state 0 selects CamM, state 1 selects CamA, and any other value selects CamMT. If
			// StatesConfigure is missing, MainCamera stays null and the worldCamera line below throws.
			if (states.state == 0) {
				MainCamera = CamM;
			} else if (states.state == 1) {
				MainCamera = CamA;
			} else {
				MainCamera = CamMT;
			}
		}
        healthBarCanvas = GetComponentInChildren<Canvas>();
		healthBar = GetComponentInChildren<Slider>();
        if (healthBarCanvas != null)
        {
            healthBarCanvas.renderMode = RenderMode.WorldSpace;
            healthBarCanvas.worldCamera = MainCamera.GetComponent<Camera>();
        }
    }
	
	// Update is called once per frame
	void Update () {
		StatesConfigure states = GameObject.Find ("Terrain").GetComponent<StatesConfigure> ();

		if (states != null) {
			if (states.state == 0) {
				MainCamera = CamM;
			} else if (states.state == 1) {
				MainCamera = CamA;
			} else {
				MainCamera = CamMT;
			}
		}


		if (life <= 0 && turnOffColider == true) {
			anim.SetBool ("isDead", true);
			BoxCollider coll = GetComponent<BoxCollider> ();
			coll.enabled = false;
			Rigidbody ri = GetComponent<Rigidbody> ();
			ri.isKinematic = true;
		}
        if (healthBarCanvas != null)
        {
            canvastransform = healthBarCanvas.GetComponent<RectTransform>();
            canvastransform.LookAt(MainCamera.transform.position);
        }
		Life();
	
	}
	void Life () {
        if (healthBarCanvas != null)
        {
            // The slider receives life unscaled, so its range in the scene decides how full the
            // bar looks; 1000 is the default starting life.
            healthBar.value = life;
        }
		if (life <= 0) {
            if (healthBarCanvas != null) {healthBarCanvas.enabled = false;}
			agent.enabled = false;
            if (turnOffAnim)
            {
                anim.enabled = false;
            }
			if (script != null) {
				script.enabled = false;
			}
            // dropped makes sure gold and equipment drops happen only once, because Life keeps running
            // every frame until the object is destroyed.
            if (dropped == false) {
                GameObject goldObject = GameObject.FindWithTag("gold");
                if (goldObject != null)
                {
                    gold goldScript = goldObject.GetComponent<gold>();
                    goldScript.g += howMuchGold;
                }
                // Destroy takes effect only after the current frame, so the worn pieces'
                // transforms can still be read to place the loose clones.
                if (shield != null && cloneshield != null && sword != null && clonesword != null)
                {
                    Destroy(shield);
                    Destroy(sword);
                    Instantiate(cloneshield, shield.transform.position, shield.transform.rotation);
                    Instantiate(clonesword, sword.transform.position, sword.transform.rotation);
                }

                dropped = true;
            }
            // The 7-second countdown runs only after death; timer never advances while alive.
            timer += Time.deltaTime;
            if (timer >= 7)
            {
                timer = 0;
				
                Destroy(this.gameObject);
				
              
            } 
		}

	}
}
