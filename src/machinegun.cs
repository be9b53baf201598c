/*
 * Machine gun with the same hitscan timing as the laser, but with particle muzzle flashes. While
 * the left mouse button is held and canShoot is true, at most one shot fires every speed seconds.
 * Each shot plays the muzzle particles and lights, kicks fire1/fire2 toward vpos11/vpos21, plays
 * the sound, and raycasts along the camera's forward axis. Shoot stores the ray's hit point in
 * hitPoint before calling hit. hit damages targets that have health and spawns hit2 on them, or
 * spawns explosion when the target has none. Releasing the button plays smoke.
 */
using UnityEngine;





public class machinegun : MonoBehaviour {


	public Camera cameraMain;
	
	private float timer;

	public GameObject fire1;
	public GameObject fire2;

	
	public GameObject explosion;

    public GameObject pos11;
    public GameObject pos12;
    public GameObject pos21;
    public GameObject pos22;

	public GameObject hit2;

	private Quaternion paczam1;
	private Quaternion paczam2;
	/// <summary>
	/// Written by Shoot just before hit runs, so hit always reads the current shot's point.
	/// </summary>
	private Vector3 hitPoint;


    private Vector3 vpos11;
    private Vector3 vpos12;
    private Vector3 vpos21;
    private Vector3 vpos22;

	public AudioSource source;
	public AudioClip fire;

	public ParticleSystem shoot1;
	public ParticleSystem shoot2;
	public ParticleSystem smoke1;
	public ParticleSystem smoke2;

    [HideInInspector]
    public bool canShoot;

    private GameObject arch;
	float range=500f;
	public float dmg=25f;
	public float speed=0.05f;

	private int hitLayers=5121;





    
	void Start () {
        arch = GameObject.FindWithTag("Player");
        
		// All four systems are stopped at start, so nothing plays before the first shot or
		// release.
		shoot1.Stop();
		shoot2.Stop();
		smoke1.Stop();
		smoke2.Stop();

        vpos11 = pos11.transform.localPosition;
        vpos12 = pos12.transform.localPosition;
        vpos21 = pos21.transform.localPosition;
        vpos22 = pos22.transform.localPosition;

	}
	

	void Update () {


		
		Shoot();
	}
	
	private void Shoot()
	{
		timer+=Time.deltaTime;
        // Each frame the barrels ease back toward vpos12/vpos22 at speed*2, and the lamps go off
        // unless this frame fires.
        fire1.transform.localPosition= Vector3.MoveTowards(fire1.transform.localPosition,vpos12,Time.deltaTime*speed*2);
        fire2.transform.localPosition= Vector3.MoveTowards(fire2.transform.localPosition,vpos22,Time.deltaTime*speed*2);
		Light l =shoot1.GetComponent<Light>();
		Light l2 =shoot2.GetComponent<Light>();
		l.enabled = false;
		l2.enabled = false;

        
		
		if(Input.GetMouseButton(0)&&canShoot)
		{
			// Muzzle systems are stopped on every held frame, so Play below restarts them only on
			// frames that fire.
			shoot1.Stop();
			shoot2.Stop();

		Ray ray = new Ray (cameraMain.transform.position,cameraMain.transform.forward);


			// With speed 0.05 at 60 fps, this fires every third frame, about 20 shots per second.
			if (timer >= speed) {
				shoot1.Play ();
				shoot2.Play ();
				l.enabled = true;
				l2.enabled = true;
              fire1.transform.localPosition= Vector3.MoveTowards(fire1.transform.localPosition,vpos11,Time.deltaTime*speed*6);
              fire2.transform.localPosition= Vector3.MoveTowards(fire2.transform.localPosition,vpos21,Time.deltaTime*speed*6);
                source.PlayOneShot (fire);

				RaycastHit rayHit;
				if (Physics.Raycast (ray, out rayHit, range, hitLayers)) {
					hitPoint = rayHit.point;
					GameObject target = rayHit.collider.gameObject;
					
					hit (target);
				}
				timer=0;
			} else {
				shoot1.Stop ();
				shoot2.Stop ();
				
			}
		}
		else if(Input.GetMouseButtonUp(0))
			{
				smoke1.Play();
				smoke2.Play();
			}
            
    }
	    
	    private void hit(GameObject go)
		{
			
			
        health h = go.GetComponent<health>();
        if (h != null)
        {
            // Damage scales with the Player's level. For example, dmg 25 at lvl 10 gives 25 * (1 +
            // 10/10) = 50, and hit2 marks the impact.
            h.life -= dmg * (1 + arch.GetComponent<archerVer1>().lvl / 10);
            Instantiate(hit2, hitPoint, transform.rotation);
        }
        else
        {
            // Targets without health take no damage and get the explosion effect instead.
            Instantiate(explosion, hitPoint, transform.rotation);
        }
		}
}
