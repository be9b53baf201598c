/*
 * Drives a spin-up, heat-limited hitscan gun. Holding the right mouse button spins the two barrel
 * objects up by 0.5 per frame to a cap of 30. Only at that cap, with the left button held and
 * canShoot2 set, a ray from CameraMain fires every speed seconds and adds 3 heat. Heat lives in
 * the parent's heatMinigunScript and is drawn on heatBar as heat/300. Reaching 300 locks firing
 * until heat cools back to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class minigun : MonoBehaviour {
    private float timer;
    private float spinSpeed;
    public GameObject fire1, fire2, explosion, hit2;
    [HideInInspector] public List<GameObject> shoot = new List<GameObject>();
    [HideInInspector] public List<GameObject> smoke = new List<GameObject>();
    private Quaternion paczam1, paczam2;
    private Vector3 hitPoint;
    private float range = 500f;
    /// <summary>
    /// The timer resets to 0 after each shot, so at most one shot fires per frame.
    /// </summary>
    public float dmg = 25f, speed = 0.05f;// каждые 0.05 секунд выстрел
    private int hitLayers = 5121;// игнорирование зон игнорирования стрельбы
    private bool canShoot = true;
    public bool heatFalling = true;
    public AudioSource source;
    public AudioClip fire;
    public Camera CameraMain;//главная камера
    public Image heatBar;
    /// <summary>
    /// Cooling rate in heat per second: 60 while firing is allowed and 30 while locked, so a full
    /// lock from 300 lasts 10 s. It is set after Shoot, so a change takes effect from the next
    /// frame.
    /// </summary>
    private int multiplier;
    private heatMinigunScript heat;
    public Light light1, light2;
    private Quaternion vpos11, vpos12, vpos21, vpos22;
    /// <summary>
    /// Starts false, so the gun cannot fire until another script sets it.
    /// </summary>
    [HideInInspector] public bool canShoot2 = false;
    GameObject arch;

    // Use this for initialization
    void Start () {
        arch = GameObject.FindWithTag("Player");
        foreach (GameObject go in shoot)
        {
            ParticleSystem ps = go.GetComponent<ParticleSystem>();
            ps.Stop();
        }
        foreach (GameObject go in smoke)
        {
            ParticleSystem ps = go.GetComponent<ParticleSystem>();
            ps.Stop();
        }
        heat = this.GetComponentInParent<heatMinigunScript>();
    }
	
	// Update is called once per frame
	void Update () {
        Shoot();
        heatBar.fillAmount = heat.heat / 300f;
        if (canShoot) multiplier = 60;
        else multiplier = 30;
    }

    private void Shoot()
    {
        timer += Time.deltaTime;
        // Lights are turned off every frame and on only in a frame that fires, which gives a
        // one-frame muzzle flash.
        light1.enabled = false;
        light2.enabled = false;
        if (Input.GetMouseButton(1) && canShoot && canShoot2)
        {
            spinSpeed += 0.5f;
            // The barrels turn deltaTime·spinSpeed·50 degrees, so the cap of 30 gives 1500 degrees
            // per second, in opposite directions. spinSpeed grows per frame, so spin-up takes 60
            // frames, one second at 60 fps.
            fire1.transform.Rotate(Vector3.back * Time.deltaTime * spinSpeed * 50);
            fire2.transform.Rotate(Vector3.forward * Time.deltaTime * spinSpeed * 50);
            if (spinSpeed >= 30)
            {
                spinSpeed = 30;
                foreach (GameObject go in shoot)
                {
                    ParticleSystem ps = go.GetComponent<ParticleSystem>();
                    ps.Stop();
                }
                Ray ray = new Ray(CameraMain.transform.position, CameraMain.transform.forward);
                RaycastHit Hit;
                if (timer >= speed && Input.GetMouseButton(0))
                {
                    foreach (GameObject go in shoot)
                    {
                        ParticleSystem ps = go.GetComponent<ParticleSystem>();
                        ps.Play();
                    }
                        light1.enabled = true;
                    light2.enabled = true;
                    source.PlayOneShot(fire);

                    // At 20 shots per second this adds 60 heat per second. Cooling is off while
                    // the left button is held, so 300 is reached after about 5 s of fire.
                    heat.heat += 3f;
                    if (Physics.Raycast(ray, out Hit, range, hitLayers))
                    {
                        hitPoint = Hit.point;
                        GameObject go = Hit.collider.gameObject;
                        hit(go);
                    }
                    timer = 0;
                }
                if (heatFalling && heat.heat > 0f)
                {
                    heat.heat -= Time.deltaTime * multiplier;
                }
            }
            // heatFalling is cleared on the frame the left button goes down and set again after
            // release, which also restarts the smoke effects.
            if (Input.GetMouseButtonDown(0))
            {
                heatFalling = false;
                foreach (GameObject go in smoke)
                {
                    ParticleSystem ps = go.GetComponent<ParticleSystem>();
                    ps.Stop();
                }
            }
            else if (!Input.GetMouseButton(0) && !heatFalling)
            {
                foreach (GameObject go in smoke)
                {
                    ParticleSystem ps = go.GetComponent<ParticleSystem>();
                    ps.Play();
                }
                heatFalling = true;
            }
        }
        else if (Input.GetMouseButton(1) && !canShoot)
        {
            // Locked but still holding the right button: the barrels keep spinning, nothing fires,
            // and heat cools regardless of heatFalling.
            spinSpeed += 0.5f;
            fire1.transform.Rotate(Vector3.back * Time.deltaTime * spinSpeed * 50);
            fire2.transform.Rotate(Vector3.forward * Time.deltaTime * spinSpeed * 50);
            if (spinSpeed >= 30)
            {
                spinSpeed = 30;
            }
            foreach (GameObject go in shoot)
            {
                ParticleSystem ps = go.GetComponent<ParticleSystem>();
                ps.Stop();
            }
            if (heat.heat > 0f) heat.heat -= Time.deltaTime * multiplier;
        }
        else
        {
            spinSpeed -= 0.5f;
            if (spinSpeed <= 0) spinSpeed = 0;
            fire1.transform.Rotate(Vector3.back * Time.deltaTime * spinSpeed * 50);
            fire2.transform.Rotate(Vector3.forward * Time.deltaTime * spinSpeed * 50);
            foreach (GameObject go in shoot)
            {
                ParticleSystem ps = go.GetComponent<ParticleSystem>();
                ps.Stop();
            }
            if (heat.heat > 0f) heat.heat -= Time.deltaTime * multiplier;
        }
        // Together these checks give hysteresis: once locked at 300, canShoot returns only when
        // heat is back to 0, not when it dips below 300.
        if(heat.heat <= 0f)
        {
            canShoot = true;
        }
        if (heat.heat >= 300f)
        {
            canShoot = false;
        }
    }

    private void hit(GameObject go)
    {
        health h = go.GetComponent<health>();
        if (h != null)
        {
            // Damage is dmg times (1 + lvl/10), with lvl read from the archerVer1 on the "Player"
            // object. hit2 spawns on targets that have health, and explosion spawns on anything
            // else.
            h.life -= dmg * (1 + arch.GetComponent<archerVer1>().lvl / 10);
            Instantiate(hit2, hitPoint, transform.rotation);
        }
        else
        {
            Instantiate(explosion, hitPoint, transform.rotation);
        }
    }
}
