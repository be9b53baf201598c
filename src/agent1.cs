/*
 * Makes a melee enemy follow the Player-tagged object every frame and play its attack animation
 * while it is within the NavMeshAgent's stopping distance, as long as its own health1 life and the
 * hero's health are both at least 0. attack() then deals a fixed 15 damage with two sounds, and
 * boltedEvent slows the agent for 10 seconds while tinting its mesh.
 */
using UnityEngine;

public class agent1 : MonoBehaviour {
	public float defSpeed = 2.5f;
	private Animator anim;
	private NavMeshAgent  nav;
	public float dist;
    private health1 script;
    private archerVer1 hero;
    private AudioSource source;
    public AudioClip attackclip;
    public AudioClip goreSplat;
    private Transform playerTransf;
	public bool bolted;
	private float slowTimer;
	private SkinnedMeshRenderer meshRenderer;
	public Color color1;
	public Color color2;
	// Use this for initialization
	void Start () {

		meshRenderer = GetComponentInChildren<SkinnedMeshRenderer> ();


		playerTransf = GameObject.FindWithTag("Player").GetComponent<Transform>();
        source = GetComponent<AudioSource>();
        hero = GameObject.FindWithTag("Player").GetComponent<archerVer1>();
        anim = GetComponent<Animator>();
        nav = GetComponent<NavMeshAgent>();
        script = GetComponent<health1>();
    }

    // Update is called once per frame
    void Update () {
		boltedEvent ();
        // A destroyed player counts as out of reach, so the attack below is not started.
        dist = playerTransf != null ? Vector3.Distance(playerTransf.position, transform.position) : float.PositiveInfinity;

        if (playerTransf != null)
        {
            nav.SetDestination(playerTransf.position);
        }
        // A life or health of exactly 0 still counts as alive here.
        if (dist <= nav.stoppingDistance && script.life >= 0 && hero.health >= 0)
        {
                transform.LookAt(playerTransf.position);
                anim.SetBool("isAttacking", true);
        }
        else
        {
            anim.SetBool("isAttacking", false);
        }

    }
    public void attack()
    {
        if (hero != null && hero.health >= 0)
        {
            source.PlayOneShot(attackclip, 0.5f);
            source.PlayOneShot(goreSplat, 0.3f);
            hero.health -= 15;
        }
    }
	private void boltedEvent () {
		if (bolted == true) {
			meshRenderer.material.color = color2;

			// Example: the default defSpeed of 2.5 drops to 1.3 during a slow.
			nav.speed = defSpeed - 1.2f;
			slowTimer += Time.deltaTime;
		}
		// The slow ends once slowTimer reaches 10 seconds, restoring color1 and defSpeed.
		if (slowTimer >= 10) {
			bolted = false;
			meshRenderer.material.color = color1;

			nav.speed = defSpeed;
			slowTimer = 0;

		}
	}
}
