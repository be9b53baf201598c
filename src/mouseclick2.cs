/*
 * Handles two building modes selected by canvScript's isBuyingCannon and isBuying2 flags. Each
 * frame it casts the mouse ray against the mode's spot layer. The first frame over a spot spawns a
 * placement marker, or a blocked marker if the spot's isBuilded is set, and visible stops a
 * respawn until the ray misses. A left click on a free spot charges price, builds the tower and
 * hands it to mouseclicks.joinPanels. A right click ends all three buying modes and removes the
 * markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class mouseclick2 : MonoBehaviour {
	
	AudioSource source;
	public AudioClip click;
	public AudioClip build;
	public AudioClip error;

	Ray pointer;
	
	public GameObject laserSpawnPoint;
	public GameObject InstLaserGhost;
	public GameObject InstLaser;
	

	private GameObject mark;
	private GameObject parcel;
	private GameObject turretghost;
	
	public GameObject spawnPos;
	public GameObject spawnUnpos;
	/// <summary>
	/// A zero offset, so markers and towers appear exactly at the spot's position.
	/// </summary>
	private Vector3 poprawka = new Vector3(0,0,0);
	public Vector3 vectorPoint;
	
	canvScript script;
	Canvas canv;
	isBuildedScript TowerScript;
	
	public GameObject CamM;
	public GameObject CamMT;
	public GameObject CamA;
	
	/// <summary>
	/// Charged in both modes. The initializer 0 makes building free unless another value is set on
	/// the component.
	/// </summary>
	public int price = 0;
	int laserSpotMask;
	int IgnoreMask2;
	int cannonSpotMask;
	float infinity;
	/// <summary>
	/// Set once markers exist for the hovered spot. It is cleared only when the ray hits no spot,
	/// which lets the next hovered spot spawn its own.
	/// </summary>
	public bool visible;



	
	void Start () {
		source = GetComponent<AudioSource>();
		canv = GameObject.FindWithTag("canvas").GetComponent<Canvas>();
		script = (canvScript) canv.GetComponent(typeof(canvScript));
		visible = false;
	
		// Used as the ray length, so spots more than 9999 units away are not found.
		infinity = 9999;
	
		// Each mask holds one bit, so the ray sees only layer 14 in laser mode and only layer 16
		// in cannon mode.
		laserSpotMask = 1 << 14;
		cannonSpotMask = 1<<16;
	}
	

	void Update () {
		// Markers are separate spawned objects, so they are found by tag each frame. FindWithTag
		// returns only one object per tag.
		parcel = GameObject.FindWithTag("parcel");
		mark = GameObject.FindWithTag("mark");
		turretghost = GameObject.FindWithTag("turretGhost");
		
		// Without a main camera, pointer keeps the ray from the last frame that had one.
		if (Camera.main != null) pointer = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit;
//--------------BUDOWA 2 TOWER------------------
		if(script.isBuyingCannon == true) {
			if(Physics.Raycast(pointer, out hit, infinity, cannonSpotMask)) {
				laserSpawnPoint = hit.collider.gameObject;
				Transform spawnPoint = laserSpawnPoint.transform;
				
				TowerScript =  (isBuildedScript) laserSpawnPoint.GetComponent(typeof(isBuildedScript));
				
				vectorPoint = spawnPoint.position;
				// A free spot gets spawnPos and the ghost, a built spot gets spawnUnpos, and
				// either way visible blocks a second spawn.
				if(visible == false && TowerScript.isBuilded == false) {
					Instantiate(spawnPos, (vectorPoint + poprawka), Quaternion.identity);
					Instantiate(InstLaserGhost, (vectorPoint + poprawka), laserSpawnPoint.transform.rotation);
					visible = true;
				}
				if(visible == false && TowerScript.isBuilded == true) {
					Instantiate(spawnUnpos, (vectorPoint + poprawka), laserSpawnPoint.transform.rotation);
					visible = true;
				}
				// Only a free spot can be bought; clicking a built spot does nothing.
				if (Input.GetButtonDown ("Fire1") && (TowerScript.isBuilded == false)) {
					GameObject moneyObj;
					moneyObj = GameObject.FindWithTag("gold");
					gold MoneyScript =  (gold) moneyObj.GetComponent(typeof(gold));
					if (MoneyScript.g >= price) {
						MoneyScript.g -= price;
						source.PlayOneShot(build);
						// The built tower joins the panels that mouseclicks, on this same object, hides on a click.
						GetComponent<mouseclicks>().joinPanels(Instantiate(InstLaser, (vectorPoint + poprawka),  laserSpawnPoint.transform.rotation));
						Destroy(mark);
						Destroy(parcel);
						Destroy(turretghost);
						// In cannon mode the spot object itself is removed. Destroy waits until
						// the frame ends, so isBuilded below still lands on its component.
						Destroy(laserSpawnPoint);
						
						TowerScript.isBuilded = true;
					}
					else {
						source.PlayOneShot(error);
					}
				}
			}
			else {
				visible = false;
				Destroy(mark);
				Destroy(parcel);
				Destroy(turretghost);
			}
		}
		
		
//---------BUDOWA LASER-----------					
		if(script.isBuying2 == true) {
			if(Physics.Raycast(pointer, out hit, infinity, laserSpotMask)) {
				laserSpawnPoint = hit.collider.gameObject;
				Transform spawnPoint = laserSpawnPoint.transform;
				
				TowerScript =  (isBuildedScript) laserSpawnPoint.GetComponent(typeof(isBuildedScript));
				
				vectorPoint = spawnPoint.position;
				if(visible == false && TowerScript.isBuilded == false) {
					Instantiate(spawnPos, (vectorPoint + poprawka), Quaternion.identity);
					Instantiate(InstLaserGhost, (vectorPoint + poprawka), laserSpawnPoint.transform.rotation);
					visible = true;
				}
				if(visible == false && TowerScript.isBuilded == true) {
					Instantiate(spawnUnpos, (vectorPoint + poprawka), laserSpawnPoint.transform.rotation);
					visible = true;
				}
				if (Input.GetButtonDown ("Fire1") && (TowerScript.isBuilded == false)) {
					
					GameObject moneyObj;
					moneyObj = GameObject.FindWithTag("gold");
					gold MoneyScript =  (gold) moneyObj.GetComponent(typeof(gold));
					if (MoneyScript.g >= price) {
						MoneyScript.g -= price;
						source.PlayOneShot(build);
						GameObject tower = Instantiate(InstLaser, (vectorPoint + poprawka),  laserSpawnPoint.transform.rotation);
						
						// Laser towers get the three camera objects if they have a followPlayer
						// child; without one they are built anyway.
						followPlayer script1 = tower.GetComponentInChildren(typeof(followPlayer)) as followPlayer;
						if(script1 != null){
						script1.CamM = CamM;
						script1.CamMT = CamMT;
						script1.CamA = CamA;
						}
						GetComponent<mouseclicks>().joinPanels(tower);
						
						// Laser mode removes only mark and parcel here, leaving the ghost and the
						// spot object.
						Destroy(mark);
						Destroy(parcel);
						
						TowerScript.isBuilded = true;
					}
					else {
						source.PlayOneShot(error);
					}
				}
			}
			else {
				visible = false;
				Destroy(mark);
				Destroy(parcel);
			}
		}
		if (Input.GetButtonDown ("Fire2")) {
			// Cancels all three modes, including mouseclicks' isBuying, but only when one is
			// active, so the click sound plays only then.
			if( script.isBuying == true || script.isBuying2 == true || script.isBuyingCannon == true) {
				script.isBuying2 = false;
				script.isBuying = false;
				script.isBuyingCannon = false;
				Destroy(mark);
				Destroy(parcel);
				Destroy(turretghost);
				source.PlayOneShot(click);
				
			}			

		}
	}
}
