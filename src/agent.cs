/*
 * Drives a waypoint-patrolling enemy that chases and attacks the Player-tagged object once it is
 * closer than 10 units, and provides attack methods that spawn projectiles or subtract from the
 * hero's health. Each frame mageTimerEvent and boltedEvent write nav.speed first, and the chase
 * code later in Update can override it. A slow (bolted) lowers defSpeed for 10 seconds by an
 * amount chosen through keepSpeed, and tints the mesh with colors read from the Terrain in Start.
 */
using UnityEngine;

public class agent : MonoBehaviour {
	private NavMeshAgent  nav;
	public bool przeskok;
	public bool isDistance;
	public bool isBoss;
	public float dist;
	public float dist2;
	/// <summary>
	/// i indexes the current waypoint and only grows, stopping at points.Length - 1.
	/// </summary>
	public Transform[] points = new Transform[3];
	private int i;
	private float timer;
	private Animator anim;
	private GameObject archer;
    private archerVer1 hero;
    public float dmg = 15f;
	public GameObject bolt;
    public GameObject bomb;
    public GameObject shootPoint;
    public float throwBombSpeed = 20f;
    public GameObject poisonBall;
    public GameObject fireBall;
    public float dmg2 = 7f;
    private Vector3 poprawka = new Vector3 (0,10,0);
	private bool animMage2;
	private float mageTimer;
	public bool bolted;
	private float slowTimer;
	public float defSpeed;
	private bool changeSpeed = true;
	/// <summary>
	/// Slow amount used by boltedEvent: 1 pins defSpeed to 1; 3, 5 and 7 subtract 1, 3 and 5; any
	/// other value changes nothing.
	/// </summary>
	[HideInInspector]
	public float keepSpeed = 3;
	private SkinnedMeshRenderer meshRenderer;
	public Color color1;
	public Color color2;
	// Use this for initialization
	void Start () {

		colors script = GameObject.Find ("Terrain").GetComponent<colors> ();
		color1 = script.color1;
		color2 = script.color2;
		meshRenderer = GetComponentInChildren<SkinnedMeshRenderer> ();
		przeskok = false;
		nav = GetComponent <NavMeshAgent> ();
		anim = GetComponent <Animator> ();
		source = GetComponent<AudioSource> ();

	}
    public AudioClip RoverSound1;
    public AudioClip RoverSound2;
    private AudioSource source;

	// Update is called once per frame
	void Update () {

		mageTimerEvent ();
		boltedEvent ();

		archer = GameObject.FindGameObjectWithTag ("Player");
        if (archer != null) {hero = archer.GetComponent<archerVer1>();}

		dist = Vector3.Distance (points [i].position, transform.position);

		if (archer != null && hero.isDead == false) {
			dist2 = Vector3.Distance (transform.position, archer.transform.position);
			// At exactly 10 units the enemy still patrols; chasing starts only below that.
			if (dist2 >= 10) {
				nav.SetDestination (points [i].position);
				nav.stoppingDistance = 0;
			} else if (dist2 <= 10) {
				nav.SetDestination (archer.transform.position);
				// Ranged enemies stop 8 units away, bosses 3 and all others 2, and the same value
				// then decides when the attack animation starts.
				if (isDistance) {
					nav.stoppingDistance = 8;
				} else if (isBoss) {
					nav.stoppingDistance = 3;
				} else {
					nav.stoppingDistance = 2;
				}
				// Once the player comes close, i jumps to the last waypoint, so losing the player
				// sends the enemy to the final point instead of resuming the route.
				i = points.Length - 1;
				if (dist2 <= nav.stoppingDistance) {
					// Within stopping distance the agent halts and faces the player while the
					// attack animation plays; outside it, speed returns to defSpeed.
					nav.speed = 0;
					anim.SetBool ("isAttacking", true);
					transform.LookAt (archer.transform.position);
				}	
				else {
					nav.speed = defSpeed;
					anim.SetBool ("isAttacking", false);
				}

			}
		} else {
			anim.SetBool ("isAttacking", false);
			nav.SetDestination (points [i].position);
		}

        
        // Advancing sets a one-second lock so the waypoint counter is not bumped again on the next
        // frames while the enemy is still inside the 1-unit radius; i stops at the last point.
        if (dist <= 1 && przeskok == false && i < points.Length - 1) {
			i++;
			przeskok = true;
		}
		if (przeskok == true) {
			timer += Time.deltaTime;
			if (timer >= 1) {
				przeskok = false;
				timer = 0;
			}
		}

	}
	public void attackSword () {
		hero.health -= dmg;
	}
	public void crossBow () {
		if (bolt != null && shootPoint != null) {
			GameObject clone = Instantiate (bolt, shootPoint.transform.position, transform.rotation);
			boltDriveScript script = clone.GetComponent<boltDriveScript> ();
			script.dmg = dmg;
		}
	}
    public void throwBomb () {
        float distanceToTarget = Vector3.Distance(archer.transform.position, shootPoint.transform.position);
        float g = 10;
        // Launch angle from sin(2θ) = g·d / v² with g = 10: for d = 20 and throwBombSpeed = 20, x
        // = 0.5, Asin gives 30°, which is halved to a 15° tilt.
        float x = (g * distanceToTarget) / (throwBombSpeed * throwBombSpeed);
        float angle = Mathf.Asin(x);
        float angleInDegrees = angle * 180 / Mathf.PI / 2f;
        Vector3 directionToTarget = archer.transform.position - shootPoint.transform.position;
        Quaternion endRotation = Quaternion.LookRotation(directionToTarget);
        Quaternion startRotation = Quaternion.Euler(-angleInDegrees, 0f, 0f);
        // Aiming at the archer and then pitching up by that angle makes the shoot point's forward
        // vector the launch direction for the impulse below.
        shootPoint.transform.rotation = endRotation * startRotation;
        GameObject clone = Instantiate(bomb, shootPoint.transform.position, transform.rotation);
        selfDestroy script = clone.GetComponent<selfDestroy>();
        script.atk = dmg;
        clone.GetComponent<Rigidbody>().AddForce(shootPoint.transform.forward * throwBombSpeed, ForceMode.Impulse);
    }
    public void throwPoison () {
        Instantiate (poisonBall, shootPoint.transform.position, shootPoint.transform.rotation);
    }
    public void fireBallThrow () {
        GameObject player = GameObject.FindWithTag("Player");
        Instantiate(fireBall, player.transform.position + poprawka, fireBall.transform.rotation);
    }
    public void mageMethod2 () {
        archerVer1 script = GameObject.FindWithTag("Player").GetComponent<archerVer1>();
        // Only when the player has sickness2 does the mage freeze and switch to its second attack;
        // mageTimerEvent then holds speed at 0 and ends that animation after 4.5 seconds.
        if (script.sickness2 == true) {
            animMage2 = true;
            nav.speed = 0;
            anim.SetBool("isAttacking", false);
            anim.SetBool("isAttacking2", true);
        }
    }
    public void roverMethod () {
        hero.health -= dmg2;
        if (source != null) {
            source.PlayOneShot(RoverSound1);
        }
    }
    /// <summary>
    /// While the second mage attack runs, speed is forced to 0 each frame; otherwise it is reset to
    /// defSpeed every frame.
    /// </summary>
    private void mageTimerEvent () {
        if (animMage2 == true) {
            nav.speed = 0;
            mageTimer += Time.deltaTime;
            if (mageTimer >= 4.5f) {
                anim.SetBool("isAttacking2", false);
                animMage2 = false;
                mageTimer = 0;
            }
        }
        else {
            nav.speed = defSpeed;
            mageTimer = 0;
        }
    }
	private void boltedEvent () {
		if (bolted == true) {
			meshRenderer.material.color = color2;

			if (changeSpeed == true) {
				// Example: defSpeed 4 with keepSpeed 3 becomes 3 for the slow and is raised back
				// to 4 when it ends; keepSpeed 1 sets 1 both times.
				if (keepSpeed == 1) {
					defSpeed = 1;
				} else if (keepSpeed == 3) {
					defSpeed = defSpeed - 1;
				} else if (keepSpeed == 5) {
					defSpeed = defSpeed - 3;
				} else if (keepSpeed == 7) {
					defSpeed = defSpeed - 5;
				}
				changeSpeed = false;
			}

			nav.speed = defSpeed;
			slowTimer += Time.deltaTime;
		}
		// After 10 seconds of slow, color and speed are restored by adding back what was
		// subtracted, and changeSpeed is rearmed for the next hit.
		if (slowTimer >= 10) {
			meshRenderer.material.color = color1;


			if (keepSpeed == 1) {
					defSpeed = 1;
				} else if (keepSpeed == 3) {
					defSpeed = defSpeed + 1;
				} else if (keepSpeed == 5) {
					defSpeed = defSpeed + 3;
				} else if (keepSpeed == 7) {
					defSpeed = defSpeed + 5;
				}

			nav.speed = defSpeed;
			slowTimer = 0;
			changeSpeed = true;
			bolted = false;

		}
	}

}
