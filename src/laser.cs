/*
 * Fires a hitscan laser from two barrels while the left mouse button is held and canShoot is true.
 * During that time the fire objects and fast particles are on and the slow objects are hidden. A
 * shot fires at most once every speed seconds: it plays the sound, kicks the barrels toward
 * vpos11/vpos21, lights both lamps, raycasts along the camera's forward axis, spawns an explosion
 * at the hit point, and passes the hit object to hit for damage. On every frame the lamps start
 * off and the barrels ease back toward vpos12/vpos22, so each lamp flashes for a single frame.
 */
using UnityEngine;

public class laser : MonoBehaviour {

	public GameObject fire1;
	public GameObject fire2;
	
	private float timer;
	public Camera cameraMain;
	private Quaternion paczam1;
	private Quaternion paczam2;
	private ParticleSystem ps1;
	private ParticleSystem ps2;
    public GameObject explosion;
	public AudioSource source;
	public AudioClip fire;
	
	/// <summary>
	/// Layer mask for Physics.Raycast; only colliders on the layers it selects can be hit.
	/// </summary>
	private int hitLayers=5121;
	private float range=500f;
	public float dmg=100f;
	
	
	
	public GameObject fast1;
	public GameObject fast2;
	public GameObject slow1;
	public GameObject slow2;
	
	public GameObject pos11;
	public GameObject pos12;
	public GameObject pos21;
	public GameObject pos22;
	
	public GameObject barrel1;
	public GameObject barrel2;
	
	
	/// <summary>
	/// Sets both the minimum time between shots and the barrel speed. At 0.05 and 60 fps, timer
	/// passes 0.05 on the third frame, giving about 20 shots per second.
	/// </summary>
	public float speed=0.05f;
	
	private ParticleSystem partF1;
	private ParticleSystem partF2;

	private Vector3 vpos11;
	private Vector3 vpos12;
	private Vector3 vpos21;
	private Vector3 vpos22;
	public GameObject L1;
	public GameObject L2;


    [HideInInspector]
    public bool canShoot;

    private GameObject arch;








	// Use this for initialization
	void Start () {
        arch = GameObject.FindWithTag("Player");
        canShoot = true;
		fire1.SetActive(false);
		fire2.SetActive(false);
	
		partF1=fast1.GetComponent<ParticleSystem>();
		partF2=fast2.GetComponent<ParticleSystem>();
		
		partF1.emissionRate=0;
		partF2.emissionRate=0;
		
		slow1.SetActive(true);
		slow2.SetActive(true);
		
		
		// Rest and recoil positions are read once from the marker objects, so moving the markers
		// later has no effect.
		vpos11=pos11.transform.localPosition;
		vpos12=pos12.transform.localPosition;
		vpos21=pos21.transform.localPosition;
		vpos22=pos22.transform.localPosition;
	
		
		
	}
	
	// Update is called once per frame
	void Update () {

		
		Shoot();
		
	}
	
	private void Shoot()
	{
		Light l = L1.GetComponent<Light>();
		Light l2 = L2.GetComponent<Light>();

		// Lamps are switched off every frame and switched on only in a frame that fires, which
		// gives a one-frame flash.
		l.enabled = false;
		l2.enabled = false;

		// The return speed is speed*2 units per second; a shot pushes toward the recoil position
		// at three times that rate for one frame.
		barrel1.transform.localPosition= Vector3.MoveTowards(barrel1.transform.localPosition,vpos12,Time.deltaTime*speed*2);
		barrel2.transform.localPosition= Vector3.MoveTowards(barrel2.transform.localPosition,vpos22,Time.deltaTime*speed*2);

		
		
		// Timer keeps growing while the button is up, so the first frame of a new burst fires at
		// once.
		timer+=Time.deltaTime;
		if(Input.GetMouseButton(0)&&canShoot)
		{
		Ray ray = new Ray (cameraMain.transform.position,cameraMain.transform.forward);
		
		fire1.SetActive(true);
		fire2.SetActive(true);
		
		
		partF1.emissionRate=8;
		partF2.emissionRate=8;
		
		slow1.SetActive(false);
		slow2.SetActive(false);
		

			if (timer >= speed) {
				source.PlayOneShot (fire);
				barrel1.transform.localPosition = Vector3.MoveTowards (barrel1.transform.localPosition, vpos11, Time.deltaTime * speed * 6);
				barrel2.transform.localPosition = Vector3.MoveTowards (barrel2.transform.localPosition, vpos21, Time.deltaTime * speed * 6);
				l.enabled = true;
				l2.enabled = true;

		RaycastHit rayHit;
		// Hits beyond range (500) are ignored. The explosion is spawned whether or not the target
		// can take damage.
		if (Physics.Raycast(ray, out rayHit, range, hitLayers))
		{
			Vector3 hitPoint = rayHit.point;
			 GameObject target =  rayHit.collider.gameObject;
				
         Instantiate(explosion, hitPoint, transform.rotation);
					
				
			hit(target);

		}
			    // Reset only when a shot fires, hit or miss.
			    timer=0;
			}
		}
		else
		{
			fire1.SetActive(false);
			fire2.SetActive(false);
			
			partF1.emissionRate=0;
			partF2.emissionRate=0;
			
			slow1.SetActive(true);
			slow2.SetActive(true);
			
		}
	}
	
	

	private void hit(GameObject go)
	{
        health h = go.GetComponent<health>();
		if (h != null)
		{
            // Only targets with a health component take damage, scaled by the Player's level. For
            // example, dmg 100 at lvl 10 gives 100 * (1 + 10/10) = 200.
            h.life -= dmg * (1 + arch.GetComponent<archerVer1>().lvl / 10);
				
		}

	}
	
}
