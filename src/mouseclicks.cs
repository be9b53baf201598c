/*
 * Handles turret building in canvScript's isBuying mode and the opening of tower upgrade panels.
 * In build mode it casts the mouse ray at layer 9 spots to show a mark and ghost. On a paid left
 * click it spawns the turret and a particle object and passes the camera objects to the turret's
 * followPlayer. A second ray, cast every frame against layer 17, switches to the gear cursor over
 * a hit and, on a left click, closes every panel in the lists and opens the clicked one if it was
 * closed.
 */
using UnityEngine;
using System.Collections.Generic;

public class mouseclicks : MonoBehaviour{

	public Texture2D deafultCursor;
	public Texture2D gearCursor;
	Vector2 hotSpot = Vector2.zero;
	/// <summary>
	/// A new CursorMode is the enum's zero value, CursorMode.Auto.
	/// </summary>
	CursorMode auto = new CursorMode();
	
	[HideInInspector]
	public List<Canvas> canvList = new List<Canvas>();
	[HideInInspector]
	public List<MeshRenderer> meshRendList = new List<MeshRenderer>();
	
	public int price;

	public GameObject wieza;
	public GameObject instantiator;
	public GameObject instantiator1;
	public GameObject parti;
	public GameObject InstTurretGhost;
	public GameObject	InstTurret;
	
	private GameObject mark;
	private GameObject mark1;
	private GameObject turretGhost;

	
	
	/// <summary>
	/// The turret spawns 2.7 units above the spot and the mark 2.75 above; for a spot at height 0
	/// that is 2.7 and 2.75.
	/// </summary>
	Vector3 poprawka = new Vector3(0, 2.7f, 0);
	Vector3 poprawka1 = new Vector3(0,2.75f,0);
	
	/// <summary>
	/// Plays the same part as visible in mouseclick2: set once markers exist, cleared when the ray
	/// misses every spot.
	/// </summary>
	public bool  boolean;
	
	float infinity;
	int layerMask;
	int layerMask2;

	Vector3 wektorwiezy;
	canvScript script;
	Canvas canv;
	isBuildedScript TowerScript;
	AudioSource source;
	public AudioClip build;
	public AudioClip error;
	public AudioClip UpgradeCanv;
	
	public GameObject CamM;
	public GameObject CamMT;
	public GameObject CamA;




	void Start() {
		Cursor.SetCursor(deafultCursor,hotSpot,auto);
		source = GetComponent<AudioSource>();
		canv = GameObject.FindWithTag("canvas").GetComponent<Canvas>();
		script = (canvScript) canv.GetComponent(typeof(canvScript));
		boolean = false;
		
		// Layer 9 is cast against for build spots and layer 17 for objects that open panels.
		layerMask = 1 << 9;
		layerMask2 = 1<<17;
		infinity = 9999;


	}
	
	/// <summary>
	/// A built tower's panel and range join the ones a click hides; a tower without a Canvas adds
	/// nothing. mouseclick2 hands its towers here too.
	/// </summary>
	public void joinPanels(GameObject tower) {
		Canvas panel = tower.GetComponentInChildren<Canvas>();
		if (panel == null) return;
		canvList.Add(panel);
		meshRendList.Add(tower.GetComponentInChildren<MeshRenderer>());
	}

	void Update() {
		turretGhost = GameObject.FindWithTag("turretGhost");
		mark = GameObject.FindWithTag("mark");
		Ray pointer = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit;
		RaycastHit hit1;
		if( script.isBuying == true) {
			if(Physics.Raycast(pointer,out hit, infinity, layerMask)) {
				wieza = hit.collider.gameObject;

				TowerScript =  (isBuildedScript) wieza.GetComponent(typeof(isBuildedScript));
					
					
				Vector3 turretPos;
				Vector3 markPos;
				Transform spot = wieza.transform;
				wektorwiezy = spot.position;
				turretPos = wektorwiezy + poprawka;
				markPos = wektorwiezy + poprawka1;
					
				if (boolean == false && TowerScript.isBuilded == false){
						
					Instantiate(instantiator,markPos,spot.rotation);
					Instantiate(InstTurretGhost,turretPos,spot.rotation);
					boolean = true;
				}
				if (boolean == false && TowerScript.isBuilded == true){
					
					Instantiate(instantiator1,markPos,spot.rotation);
					boolean = true;
				}
				if(Input.GetButtonDown("Fire1") && (TowerScript.isBuilded == false)){
						
						
						
						GameObject moneyObj;
						moneyObj = GameObject.FindWithTag("gold");
						gold MoneyScript =  (gold) moneyObj.GetComponent(typeof(gold));
						if (MoneyScript.g >= price) {
						MoneyScript.g -= price;
						source.PlayOneShot(build);
						
						GameObject tower = Instantiate(InstTurret, turretPos, spot.rotation);
						Instantiate(parti, turretPos, spot.rotation);
						
						followPlayer script1 = tower.GetComponentInChildren(typeof(followPlayer)) as followPlayer;
						// This branch has no null check, so the turret prefab needs a followPlayer
						// child or this throws after gold has been taken.
						script1.CamM = CamM;
						script1.CamMT = CamMT;
						script1.CamA = CamA;
						joinPanels(tower);
						
						Destroy(mark);
						Destroy(turretGhost);
						TowerScript.isBuilded = true;
						}
						else {
							source.PlayOneShot(error);
						}
					}
				}
				else {
				// Leaving all spots clears the markers and resets boolean, so the next hovered
				// spot spawns new ones.
				Destroy(mark);
				Destroy(turretGhost);
				boolean = false;
			}
		}
		// Right click clears isBuying and the markers even outside build mode. mouseclick2 also
		// reacts to the same press.
		if (Input.GetButtonDown ("Fire2")) {
			script.isBuying = false;
			Destroy(mark);
			Destroy(turretGhost);
		}
		
		// Runs every frame in every mode, so tower panels open and the cursor changes while
		// building too.
		if(Physics.Raycast(pointer,out hit1, infinity, layerMask2)){
			
			Canvas component = hit1.collider.gameObject.GetComponentInChildren <Canvas>(); 
			MeshRenderer meshRend = hit1.collider.gameObject.GetComponentInChildren <MeshRenderer>();
			if( Input.GetButtonDown("Fire1")) {
				
				// In the scene at build index 11, a tower click while step3_1 is set also sets
				// step3_2 on the tutorial.
				if (Application.loadedLevel == 11 ){
					TutorialScript tutorial = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
					if (tutorial.step3_1) {
						tutorial.step3_2 = true;
					}
				}
				
				
				// Read before the loop closes every panel. Clicking an open panel leaves all
				// closed, while clicking a closed one leaves only that one open.
				bool wasOpen = component.enabled;

				for(int i=0; i < canvList.Count;i++){
					canvList[i].enabled= false;
					meshRendList[i].enabled = false;
				}
					if(!wasOpen){
					 source.PlayOneShot(UpgradeCanv,0.3f);
					 component.enabled = true;
					 meshRend.enabled = true;}	
			}
					
			Cursor.SetCursor(gearCursor, hotSpot, auto);
			Debug.Log(hit1.collider.gameObject.name);
		}
		else {
			Cursor.SetCursor(deafultCursor, hotSpot, auto);
			}
	}
}
