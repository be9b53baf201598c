/*
 * Gives a ragdoll enemy a world-space health bar facing the MainCamera-tagged camera and handles
 * its death. Child rigidbodies stay kinematic while alive. Once life reaches 0 they are released
 * to physics, the die clip plays once, navigation, animation and agent1 are disabled, and the
 * object is destroyed after 7 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class health1 : MonoBehaviour {
	public float life = 150;
	private Slider healthBar;
	private Canvas healthBarCanvas;
	private Camera MainCamera;
	private RectTransform canvastransform;
	private Animator anim;
    private NavMeshAgent agent;
    private float timer;
    public AudioClip die;
    private agent1 script;
    private Rigidbody[] rb;
    private AudioSource source;
    private bool died;
    // Use this for initialization
    void Start () {
        source = GetComponent<AudioSource>();
        died = false;
        // GetComponentsInChildren also returns a Rigidbody on this object itself, so the whole
        // body goes limp together at death.
        rb = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody r in rb) {
            r.isKinematic = true;
        }
        script = GetComponent<agent1>();
		this.agent = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		MainCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		healthBarCanvas = GetComponentInChildren<Canvas>();
		healthBar = GetComponentInChildren<Slider>();
		healthBarCanvas.renderMode = RenderMode.WorldSpace;
		healthBarCanvas.worldCamera = MainCamera;
    }
	
	// Update is called once per frame
	void Update () {
		canvastransform = healthBarCanvas.GetComponent<RectTransform>();
		canvastransform.LookAt(MainCamera.transform);

		Life();
	
	}
	void Life () {
		healthBar.value = life;
		if (life <= 0) {
            // Released again every frame while dead; died keeps the sound from repeating.
            foreach (Rigidbody r in rb) {
                r.isKinematic = false;
            }
            if (died == false) {
                source.PlayOneShot(die);
                died = true;
            }
			healthBarCanvas.enabled = false;
			agent.enabled = false;
			anim.enabled = false;
			script.enabled = false;
            timer += Time.deltaTime;
            if (timer >= 7)
            {
                timer = 0;
				
                Destroy(this.gameObject);
				
              
            } 
		}

	}
}
