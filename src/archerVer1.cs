/*
 * Drives a player-controlled archer in Unity. Each frame Update reads keyboard and mouse input for
 * movement, turning and three kinds of shots, and calls helper methods that handle levelling,
 * skill purchases, timed buffs and sicknesses, death and respawn, and the HUD. A shot is split in
 * two: Update waits for a one-second reload flag and sets an Animator bool, then the public
 * AnimationEvent methods spawn the projectile and clear that bool. Level-ups give skill points
 * (isLVL), which the public button handlers spend on three rows of three ordered skills. The skill
 * flags are read back every frame to set damage, shop prices and health regeneration. Two counters
 * cycle through 1, 2 and 0 to open and close the skill tree and the help panel, and shooting is
 * allowed only while the tree counter is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class archerVer1 : MonoBehaviour {
	public SkinnedMeshRenderer mesh;
	public float distance;
	public float health;
	public float sicknessTimer;
	public float sicknessTimer2;
	private NavMeshAgent agent;
	public GameObject ammo;
	public GameObject energyAmmo;
	public GameObject burstAmmo;
	public Camera cameraMain;
	public AudioClip shot;
	public AudioClip shotBurst;
	public AudioClip pep;
	public AudioClip lvlUpSound;
	public AudioClip openTree;
	public AudioClip buySkill;
	public AudioClip buy;
	public AudioClip error;
	private float MaxHealth = 100;
	private float infinity = 9999f;
	private int LayerMask = 1 << 10;
	private Animator anim;
	private AudioSource source;
	private Ray pointer;
	private RaycastHit lookPoint;
	public Transform invisibleMesh;
	public float Speed;
	public float SpeedB;
	public float dist;
	/// <summary>
	/// Offset that places boltpoint one unit above the archer's pivot.
	/// </summary>
	private Vector3 poprawka = new Vector3(0.0f, 1.0f, 0.0f);
	private Vector3 poprawka2 = new Vector3(0.0f, 6.0f, -6.0f);
	private Vector3 poprawka3 = new Vector3(3.0f, 6.0f, 0.0f);
	public float timer;
	private float timer2;
	private float healthTimer;
	/// <summary>
	/// Reload flag: Update sets it after one second of timer, and starting any attack clears it, so
	/// at most one shot starts per second.
	/// </summary>
	private bool shoot;
	private bool isShooting;
	public bool buff1;
	public bool buff2;
	public bool buff3;
	public bool sickness1;
	public bool sickness2;
	public Image buff1i;
	public Image buff2i;
	public Image buff3i;
	public GameObject buff1O;
	public GameObject buff2O;
	public GameObject buff3O;
	public GameObject sickness1O;
	public GameObject sickness2O;
	public Texture2D crosshair;
	public Transform shootplace; 
	public Transform shot1;
	public Transform shot2;
	private Vector2 hotPoint;
	private Vector3 boltpoint;
	public Image boltIMG;
	public Image healthIMG;
	public Image bolt2IMG;
	private Transform campos;
	public AnimatorStateInfo info;
	/// <summary>
	/// Skill-row flags, set once each by the matching *Btn handlers. Row One adds per-frame health
	/// in Leveling, row Two lowers prices and sets blessLVL, and row Three selects the damage
	/// column in Leveling2.
	/// </summary>
	private bool ustaw = false;
	public int lvl = 1;
	public Slider slider;
	private bool sliderBool;
	[HideInInspector]public bool OneOne;
	[HideInInspector]public bool OneTwo;
	[HideInInspector]public bool OneThree;
	[HideInInspector]public bool TwoOne;
	[HideInInspector]public bool TwoTwo;
	[HideInInspector]public bool TwoThree;
	[HideInInspector]public bool ThreeOne;
	[HideInInspector]public bool ThreeTwo;
	[HideInInspector]public bool ThreeThree;
	public GameObject tree;
	private Slider expBar;
	public float allExp;
	public float exp;
	private Text lvlText;
	private Text ebtext;
	private Text bbtext;
	public Text isLVLtext;
	private float neededExp;
	private GameObject lvlUp;
	private GameObject Configure;
	/// <summary>
	/// Unspent skill points. Leveling adds one per level-up, each *Btn purchase subtracts one, and
	/// Update forces it to 0 while lvl is 1.
	/// </summary>
	private int isLVL;
	/// <summary>
	/// Tree toggle counter: 1 means closed. C or treeActive moves it to 2, treeState turns 2 into 0
	/// (open), and the next press brings it back to 1. Attacks need it to equal 1.
	/// </summary>
	private int zmiana;
	/// <summary>
	/// Help toggle counter with the same 1 → 2 → 0 → 1 cycle, driven by H or helpPanel and read by
	/// helpState.
	/// </summary>
	private int zmiana1;
	/// <summary>
	/// Extra attack gate, cleared by vtnEvent1 and set again by vtnEvent2. All three attack
	/// triggers in Update require it.
	/// </summary>
	private bool zmianaB;
	[HideInInspector]public int energyBolts = 0;
	[HideInInspector]public int burstBolts = 0;
	public Text maxHp;
	public Text maxDmg;
	public Text blessing1;
	public Text blessing2;
	public Text blessing3;
	public float dmgsuma;
	private int dmgsumainINT;
	public float WTF;
	private int hpInINT;
	public int blessLVL;
	public GameObject help;
	/// <summary>
	/// Gold prices of one energy bolt (cost1) and one burst bolt (cost2). Start sets them to 20 and
	/// 25, and the Two-row skills lower them.
	/// </summary>
	private int cost1;
	private int cost2;
	public bool isMouse0Clicked;
	public Button btn1;
	public Button btn2;
	public Button btn3;
	public Button btn4;
	public Button btn5;
	public Button btn6;
	public Button btn7;
	public Button btn8;
	public Button btn9;
	public bool nextToEdge;
	private StatesConfigure configSc;
	public bool isDead;
	private bool transformedYet;
	private float respawnTimer;
	public Transform respawnTransform;
	public Image redResp;
	private Camera archerCam;
	public bool AtTower;
	public bool InTower;
		

	void Start () {				
		// The tree must be found while still active, because FindWithTag does not return inactive
		// objects. Only after that is it hidden.
		tree = GameObject.FindWithTag ("tree");
		tree.SetActive (false);
		archerCam = GetComponentInChildren<Camera> ();
		blessing2.text = "100%";
		cost1 = 20;
		cost2 = 25;
		blessing1.text = GameObject.Find ("LanguageScript").GetComponent<languageScript>().blessing1Info1Text;
		blessing3.text = "+0";
		dmgsuma = 200;     
		zmianaB = true;      
		zmiana = 1;
		zmiana1 = 1;
		this.health = 100;                  
		source = GetComponent<AudioSource> ();
		anim = GetComponent <Animator> ();		
		lvlUp = GameObject.FindWithTag ("lvlUp");
		lvlText = GameObject.FindWithTag ("level").GetComponent<Text>();
		ebtext = GameObject.FindWithTag ("ebtext").GetComponent<Text>();
		bbtext = GameObject.FindWithTag ("bbtext").GetComponent<Text>();
		expBar = GameObject.FindWithTag ("lvlBar").GetComponent<Slider>();
		campos = GameObject.FindWithTag ("Campos").GetComponent<Transform> ();
		lvl = 1;			
		ustaw = false;
		shoot = false;			
		// Puts the cursor hotspot at the centre of the crosshair texture, e.g. a 32×32 texture
		// gives (16, 16).
		hotPoint = new Vector2 (crosshair.width /2, crosshair.height /2);
		Cursor.SetCursor (crosshair, hotPoint, CursorMode.Auto);		
		configSc = GameObject.FindWithTag ("terrain").GetComponent<StatesConfigure>();
	}
	
	void Update () {									
		gold goldVal = GameObject.FindWithTag ("gold").GetComponent<gold> ();		
		// Leveling2 runs before Leveling, so on a level-up frame the damage shown still follows
		// the old level until the next frame. Sickness2 runs before Buff3, so an active buff3
		// overrides the sickness slowdown.
		Leveling2 ();
		Kolorowanka ();
		Sickness2 ();
		Sickness ();
		DmageBuff ();
		BuyingOnButtons ();
		Leveling ();
		treeState ();
		helpState ();
		Buff2 ();
		Buff3 ();
		die ();
		// Health is truncated for display, e.g. 99.7 of 120 shows as "99/120".
		hpInINT = (int)this.health;
		maxHp.text = hpInINT.ToString()+ "/" + MaxHealth.ToString();	
		dmgsumainINT = (int)dmgsuma;
		maxDmg.text = dmgsumainINT.ToString ();	
		// At level 1 no skill points can exist, so the buy buttons always fail there.
		if (lvl == 1) {
			isLVL = 0;
		}
		if (isLVLtext != null) {
			isLVLtext.text = isLVL.ToString ();
		}
		if (ebtext != null) {
			ebtext.text = energyBolts.ToString ();
		}
		if (bbtext != null) {
			bbtext.text = burstBolts.ToString ();
		}
		if (Input.GetKeyDown (KeyCode.C)) {
			// In build scene 11 a TutorialScript is looked up by tag, and C only counts once its
			// steps 6_1 and 6_2 are done.
			if (Application.loadedLevel == 11) {
				TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
				if (tutSc.step6_1 && tutSc.step6_2 && tutSc != null) {
					zmiana += 1;
				}
			} else {				
				zmiana += 1;		
			}
		}
		if (Input.GetKeyDown (KeyCode.H)) {
			zmiana1 += 1;
		}
		// The level-up indicator stays visible while any skill point is unspent.
		if (isLVL == 0) {
			lvlUp.SetActive (false);
		} else {
			lvlUp.SetActive (true);
		}		
		if (expBar != null) {
			expBar.maxValue = neededExp;
			expBar.value = exp;
		}	
		// While any buff is on, the slider starts at 50 and then drops by one per second of frame
		// time. When it reads 0, sliderBool is cleared, so it restarts at 50 if a buff is still
		// active.
		if (!buff1 && !buff3 && !buff2) {
			slider.value = 0;
			} else if (!sliderBool) {
				slider.value = 50;
				sliderBool = true;
			} else {
				slider.value -= Time.deltaTime;
			}
		if (slider.value == 0) {
			sliderBool = false;
		}
		// Refills the second bolt gauge from 0 to 1 in half a second. The AnimationEvent methods
		// empty it after each shot.
		if (bolt2IMG.fillAmount <= 1f) {
			bolt2IMG.fillAmount += Time.deltaTime / 0.5f;
		}	
		info = anim.GetCurrentAnimatorStateInfo (0);				

		// Clamps health to MaxHealth (health - (health - Max) = Max). It runs after Leveling and
		// Buff2 have added regeneration this frame.
		if (this.health >= MaxHealth) {
			this.health -= this.health - MaxHealth;		
		}			
		if (buff1) {
				buff1i.enabled = true;
			buff1O.SetActive (true);
			} else {
				buff1i.enabled = false;
			buff1O.SetActive (false);
			}	
		// Tracks whether the fire button is held. Movement and the run animations are suppressed
		// while it is.
		if (Input.GetButtonDown ("Fire1")) {
			isMouse0Clicked = true;
		} else if (Input.GetButtonUp ("Fire1")) {
			isMouse0Clicked = false;
		}
		// Everything below runs only when StatesConfigure.state is 1 and the archer is alive, so
		// the health bar, turning, reload and attacks all freeze otherwise.
		if (configSc.state == 1 && (isDead == false)) {	
			healthIMG.fillAmount = (this.health / MaxHealth);	
			//rotacja ZEZWOLONA
			if (Input.GetMouseButton(1)) {
				// Holding the right mouse button turns the archer by 7 degrees per unit of
				// horizontal mouse movement.
				float rotationAmount = 7 * Input.GetAxis ("Mouse X");
				transform.Rotate (0.0f, rotationAmount, 0.0f);
				}		
		boltpoint = transform.position + poprawka;		
				// Reload: one second after the last shot started, the ready icon appears, a sound
				// plays and shoot becomes true again.
				if (!shoot) {		
					timer += Time.deltaTime;
					if (timer >= 1f) {
						boltIMG.enabled = true;  
						source.PlayOneShot (pep, 0.2f);					
						shoot = true;	
						timer = 0;
					}				
				}
			
		// Walking is blocked during the Attack animator state and while the fire button is held.
		// Forward and back use separate speeds, which buffs and sickness change.
		if (Input.GetKey(KeyCode.W) && this.health >= 0f && !info.IsName("Attack") && !isMouse0Clicked ){							
			transform.Translate (Vector3.forward * Time.deltaTime * Speed, Space.Self);			
		}			
		if (Input.GetKey(KeyCode.S) && this.health >= 0f && !info.IsName("Attack") && !isMouse0Clicked){							
			transform.Translate (Vector3.back * Time.deltaTime * SpeedB, Space.Self);			
		}
		if(Input.GetKey(KeyCode.W) && this.health >= 0f && !isMouse0Clicked){
				if (!nextToEdge) {
				anim.SetBool("isRunning", true);				
				}
			}else{
				anim.SetBool("isRunning", false);												
			}
		if(Input.GetKey(KeyCode.S) && this.health >= 0f && !isMouse0Clicked){
				if (!nextToEdge) {
				anim.SetBool("isRunningB", true);
				}
			}else{
				anim.SetBool("isRunningB", false);												
			}		
			//strzelanie
			if(shoot == true && zmiana == 1 && (zmianaB == true) && Input.GetButton ("Fire1") && this.health >= 0f) {
				anim.SetBool("isRunning", false);				
				anim.SetBool("isAttacking", true);
					shoot = false;
				}
			if(shoot == true && zmiana == 1 && (zmianaB == true) && Input.GetKeyDown (KeyCode.D) && this.health >= 0f && energyBolts >= 1) {
				anim.SetBool("isRunning", false);
				anim.SetBool("isAttacking2", true);
				shoot = false;
			}
			if(shoot == true && zmiana == 1 && (zmianaB == true) && Input.GetKeyDown (KeyCode.A) && this.health >= 0f && burstBolts >= 1) {
				anim.SetBool("isRunning", false);
				anim.SetBool("isAttacking3", true);
				shoot = false;
			}
		}
	}
	//strzal pojedynczy
	public void AnimationEvent(){
		boltIMG.enabled = false;
		Instantiate (ammo, shootplace.position, transform.rotation);
		anim.SetBool ("isAttacking", false);	
		bolt2IMG.fillAmount = 0;
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step5_1 == false && tutSc.step4 == true) {
				tutSc.source.PlayOneShot(tutSc.done);
				tutSc.step5_1 = true;
			}
		}
		Buff1 ();
	}
	//strzal energetyczny
	public void AnimationEvent2(){
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript> ();
			if (tutSc.step5_5 == false) {
				tutSc.source.PlayOneShot (tutSc.done);
				tutSc.step5_5 = true;
			}
		}
		boltIMG.enabled = false;
		Instantiate (energyAmmo, shootplace.position, transform.rotation);
		anim.SetBool ("isAttacking2", false);	
		bolt2IMG.fillAmount = 0;	
		energyBolts -= 1;
	}
	//strzal burstowy
	public void AnimationEvent3(){
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step5_3 == false) {
				tutSc.source.PlayOneShot(tutSc.done);
				tutSc.step5_3 = true;
			}	
		}
		boltIMG.enabled = false;
		Instantiate (burstAmmo, shootplace.position, transform.rotation);
		anim.SetBool ("isAttacking3", false);	
		bolt2IMG.fillAmount = 0;	
		burstBolts -= 1;
	}
	public void shooting(){
		source.PlayOneShot (shot);
	}
	public void shooting2(){
		source.PlayOneShot (shotBurst);
	}
	/// <summary>
	/// At zero or less health, every frame clears all three buffs and holds the death animation.
	/// Only the first such frame starts the respawn gauge at 1.
	/// </summary>
	void die(){
		if (this.health <= 0) {
			buff1 = false;
			buff2 = false;
			buff3 = false;
			anim.SetBool ("isDead", true);
			if (!isDead) {
				redResp.fillAmount = 1;
				anim.SetBool ("isRespawned", false);
				isDead = true;
			}
		}
		if (isDead) {
			// The gauge drops by 1/60 per second, so respawn comes 60 seconds after death.
			// Image.fillAmount is clamped to 0, so the equality check is reached.
			redResp.fillAmount -= Time.deltaTime / 60;
			if (redResp.fillAmount == 0) {
				// The NavMeshAgent is disabled around the direct move to respawnTransform so it
				// does not keep the archer at its old navmesh position. After the move, health is
				// restored to the current level's MaxHealth.
				GetComponent<NavMeshAgent> ().enabled = false;
				transform.position = respawnTransform.position;
				GetComponent<NavMeshAgent> ().enabled = true;
				anim.SetBool ("isRespawned", true);
				anim.SetBool ("isDead", false);
				this.health = MaxHealth;
				isDead = false;
			}
		}
	}	
	//Within buff1, the arrow is released from both sides of the user
	 void Buff1(){
		if (buff1) {
			buff1O.SetActive (true);
			Instantiate (ammo, shot1.position, transform.rotation);
			Instantiate (ammo, shot2.position, transform.rotation);										
		} else {
			buff1O.SetActive (false);
		}		
	}
	//Within buff2, the archer restores health over time
	void Buff2(){
		// Adds 0.3 health each time at least 0.01 s has passed, which at 60 fps is every frame
		// (about 18 per second). The Update clamp trims any overshoot above MaxHealth.
		if (buff2){
			buff2i.enabled = true;
			buff2O.SetActive (true);
			healthTimer+= Time.deltaTime;
			if (this.health >= 0f && healthTimer >= 0.01f) {								
					if (this.health <= MaxHealth) {
					this.health += 0.3f;			
					}			
				healthTimer = 0;
			} 
		} else {
			buff2i.enabled = false;
			buff2O.SetActive (false);
		}	
	}
	//Within buff3, the archer increases his speed.
	void Buff3(){
		if (buff3) {
			buff3i.enabled = true;	
			buff3O.SetActive (true);
			Speed = 7.5f;
			SpeedB = 5.5f;
		} else {
			buff3i.enabled = false;	
			buff3O.SetActive (false);
			// When buff3 ends, speeds return to 5 and 3 unless sickness2 is holding them at its
			// slowed values.
			if (sickness2 == false) {
				Speed = 5f;
				SpeedB = 3f;
			}
		}	
	}
	void treeState(){
		//Opens tree on 'C' button
		if (configSc.state == 1) {
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step6_1 && tutSc.step6_2) {
				// In the tutorial scene the tree toggles only after steps 6_1 and 6_2, and the
				// first opening marks step 6_3.
				if (zmiana == 0) {
					if (tutSc.step6_3 == false) {
						tutSc.step6_3 = true;
					}
					tree.SetActive (true);
				} else {
					tree.SetActive (false);
				}
				// The tree is drawn closed while zmiana is 2 and then wrapped to 0, so it opens on
				// the following frame.
				if (zmiana == 2) {
					zmiana = 0;
				}
			}
		} else {
			if (zmiana == 0) {
				tree.SetActive (true);
			} else {
				tree.SetActive (false);
			}
			if (zmiana == 2) {
				zmiana = 0;
			}
		}	
	}
}
	void helpState(){
		//Opens help on 'H' button
		if (zmiana1 == 0) {
			help.SetActive (true);
		} else {
			help.SetActive (false);
		}
		// Same wrap as the tree: after H, 1 → 2 (closed), then 0 (open) on the next frame, and
		// another H gives 1 (closed).
		if (zmiana1 == 2) {
			zmiana1 = 0;
		}
	}
	public void vtnEvent1(){
		zmianaB = false;
	}
	public void vtnEvent2(){
		zmianaB = true;
	}
	/// <summary>
	/// Advances the same counter as the C key, so a UI button and the key share one open/close
	/// cycle. The sound plays when the new value is 1 or 2.
	/// </summary>
	public void treeActive(){
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step6_1 && tutSc.step6_2) {
				zmiana ++;
				if (zmiana == 1) {
					source.PlayOneShot(openTree);
				}
				if (zmiana == 0 || zmiana == 2) {
					source.PlayOneShot(openTree);
				}
			};
		} else {
			zmiana ++;
			if (zmiana == 1) {
				source.PlayOneShot(openTree);
			}
			if (zmiana == 0 || zmiana == 2) {
				source.PlayOneShot(openTree);
			}
		}
	}
	/// <summary>
	/// Forces the tree closed by setting the counter to 1, with the same tutorial gating as
	/// treeActive.
	/// </summary>
	public void treeInActive(){
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step6_1 && tutSc.step6_2) {
				zmiana = 1;
				source.PlayOneShot (openTree);
			}
		} else {
			zmiana = 1;
			source.PlayOneShot (openTree);
		}
	}
	void Leveling(){
		//exp & lvl
		if (lvlText != null) {
			lvlText.text = lvl.ToString ();
		}
		// Per-level experience thresholds and maximum health. Level 1 keeps the initial MaxHealth
		// of 100, and level 10's threshold of 1000000 effectively ends levelling.
		if (lvl == 1) {
			neededExp = 200;
		}
		if (lvl == 2) {			
			neededExp = 400;
			MaxHealth = 120;
		} 
		if (lvl == 3) {			
			neededExp = 800;
			MaxHealth = 140;
		} 
		if (lvl == 4) {			
			neededExp = 1200;
			MaxHealth = 160;
		} 
		if (lvl == 5) {			
			neededExp = 1500;
			MaxHealth = 180;
		} 
		if (lvl == 6) {			
			neededExp = 2200;
			MaxHealth = 200;
		} 
		if (lvl == 7) {			
			neededExp = 3100;
			MaxHealth = 220;
		} 
		if (lvl == 8) {			
			neededExp = 4300;
			MaxHealth = 240;
		}  
		if (lvl == 9) {			
			neededExp = 5500;
			MaxHealth = 260;
		} 
		if (lvl == 10) {			
			neededExp = 1000000;
			MaxHealth = 280;
		} 	
		// Only one level is gained per frame and excess experience is discarded, e.g. 250 exp at
		// level 1 (needs 200) gives level 2 with exp 0 and one skill point.
		if (exp >= neededExp) {			
			source.PlayOneShot (lvlUpSound, 0.3f);
			isLVL += 1;
			lvl += 1;			
			exp = 0;						
		}	
		// Row-One skills stack per-frame regeneration: all three add 0.12 health each frame,
		// clamped later in Update.
		if (OneOne) {
			this.health += 0.02f;
		}
		if (OneTwo) {
			this.health += 0.04f;
		}
		if (OneThree) {
			this.health += 0.06f;
		}
	}
	public void buyEnergy(){
		//buying skill
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step5_4 == false && tutSc.step5_3 == true) {
				tutSc.source.PlayOneShot(tutSc.done);
				tutSc.step5_4 = true;
			}	
			gold goldVal = GameObject.FindWithTag ("gold").GetComponent<gold> ();		
			// Energy bolts cap at 15, because buying is allowed only while 14 or fewer are held.
			// Gold must cover the full price, e.g. 20 gold at cost1 20 buys one and leaves 0.
			if (energyBolts <= 14 && goldVal.g - cost1 >= 0) {
				goldVal.g -=  cost1;
				source.PlayOneShot (buy);
				energyBolts += 1;
			}
		} else {
			gold goldVal = GameObject.FindWithTag ("gold").GetComponent<gold> ();		
			if (energyBolts <= 14 && goldVal.g - cost1 >= 0) {
				goldVal.g -=  cost1;
				source.PlayOneShot (buy);
				energyBolts += 1;
			}
		}
	}

	/// <summary>
	/// E and Q buy bolts only while StatesConfigure.state is 1. The public buy methods can also be
	/// called directly.
	/// </summary>
	void BuyingOnButtons(){
		if (Input.GetKeyDown (KeyCode.E) && configSc.state == 1) {
			buyEnergy ();
		}
		if (Input.GetKeyDown (KeyCode.Q) && configSc.state == 1) {
			buyBurst ();
		}
	}
	public void buyBurst(){
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			// In the tutorial scene the burst purchase completes step 5_2 only after step 5_1, the
			// first normal shot.
			if (tutSc.step5_2 == false && tutSc.step5_1 == true) {
				tutSc.source.PlayOneShot(tutSc.done);
				tutSc.step5_2 = true;
			}	
			gold goldVal = GameObject.FindWithTag ("gold").GetComponent<gold> ();		
			if (burstBolts <= 14 && goldVal.g - cost2 >= 0) {
				goldVal.g -=  cost2;
				source.PlayOneShot (buy);
				burstBolts += 1;
			}
		} else {
			gold goldVal = GameObject.FindWithTag ("gold").GetComponent<gold> ();		
			// Same 15-bolt cap and full-price check as energy bolts, using cost2.
			if (burstBolts <= 14 && goldVal.g - cost2 >= 0) {
				goldVal.g -=  cost2;
				source.PlayOneShot (buy);
				burstBolts += 1;
			}
		}
	}
	/// <summary>
	/// First skill of row One, costing one skill point. In the tutorial it sets step 6_4, which
	/// unlocks the first skills of rows Two and Three there.
	/// </summary>
	public void OneOneBtn(){
		if (isLVL >= 1 && OneOne == false) {
			if (Application.loadedLevel == 11) {
				TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
				if (tutSc.step6_4 == false) {
					tutSc.step6_4 = true;
				}
			}
			btn1.interactable = false;
			OneOne = true;			
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing1.text = GameObject.Find ("LanguageScript").GetComponent<languageScript>().blessing1Info2Text;			
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
	public void OneTwoBtn(){
		// Each later skill in a row needs the earlier ones of that row. A failed purchase only
		// plays the error sound.
		if (isLVL >= 1 && OneOne == true && OneTwo == false) {
			btn2.interactable = false;
			OneTwo = true;
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing1.text = GameObject.Find ("LanguageScript").GetComponent<languageScript>().blessing1Info3Text;
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
		public void OneThreeBtn(){
			if (isLVL >= 1 && OneOne == true && OneTwo == true && OneThree == false) {
				btn3.interactable = false;
				OneThree = true;
				source.PlayOneShot (buySkill, 0.3f);
				isLVL -= 1;
				blessing1.text = GameObject.Find ("LanguageScript").GetComponent<languageScript>().blessing1Info4Text;
			} else {
				source.PlayOneShot (error, 0.5f);
			}		
		}
	public void TwoOneBtn(){
		// In the tutorial scene, before step 6_4 this button does nothing, not even the error
		// sound.
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();		
			if (tutSc.step6_4 == true) {
				if (isLVL >= 1 && TwoOne == false) {
					btn4.interactable = false;
					// Row Two tiers set absolute prices: 15/20 after TwoOne, 10/15 after TwoTwo
					// and 5/10 after TwoThree.
					cost1 = 15;
					cost2 = 20;
					TwoOne = true;
					source.PlayOneShot (buySkill, 0.3f);
					isLVL -= 1;
					blessing2.text = "-5";
				} else {
					source.PlayOneShot (error, 0.5f);
				}
			}
		} else { 
			if (isLVL >= 1 && TwoOne == false) {
				btn4.interactable = false;
				cost1 = 15;
				cost2 = 20;
				TwoOne = true;
				source.PlayOneShot (buySkill, 0.3f);
				isLVL -= 1;
				blessing2.text = "-5";
			} else {
				source.PlayOneShot (error, 0.5f);
			}
		}		
	}
	public void TwoTwoBtn(){
		if (isLVL >= 1 && TwoOne == true && TwoTwo == false) {
			btn5.interactable = false;
			cost1 = 10;
			cost2 = 15;
			TwoTwo = true;
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing2.text = "-10";
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
	public void TwoThreeBtn(){
		if (isLVL >= 1 && TwoOne == true && TwoTwo == true && TwoThree == false) {
			btn6.interactable = false;
			cost1 = 5;
			cost2 = 10;
			TwoThree = true;
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing2.text = "-15";
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
	public void ThreeOneBtn(){
		// Same tutorial gating as TwoOneBtn. The Three row changes the damage column that
		// Leveling2 picks.
		if (Application.loadedLevel == 11) {
			TutorialScript tutSc = GameObject.FindWithTag ("tutorial").GetComponent<TutorialScript>();
			if (tutSc.step6_4 == true) {
				if (isLVL >= 1 && ThreeOne == false) {
					btn7.interactable = false;
					ThreeOne = true;
					source.PlayOneShot (buySkill, 0.3f);
					isLVL -= 1;
					blessing3.text = "+25/L";
				} else {
					source.PlayOneShot (error, 0.5f);
				}
			}
		} else { 
			if (isLVL >= 1 && ThreeOne == false) {
				btn7.interactable = false;
				ThreeOne = true;
				source.PlayOneShot (buySkill, 0.3f);
				isLVL -= 1;
				blessing3.text = "+25/L";
			} else {
				source.PlayOneShot (error, 0.5f);
			}
		}
	}
	public void ThreeTwoBtn(){
		if (isLVL >= 1 && ThreeOne == true && ThreeTwo == false) {
			btn8.interactable = false;
			ThreeTwo = true;
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing3.text = "+50/L";
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
	public void ThreeThreeBtn(){
		if (isLVL >= 1 && ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
			btn9.interactable = false;
			ThreeThree = true;
			source.PlayOneShot (buySkill, 0.3f);
			isLVL -= 1;
			blessing3.text = "+75/L";
		} else {
			source.PlayOneShot (error, 0.5f);
		}
	}
		/// <summary>
		/// Maps Row-Two progress to blessLVL: 0 with none, 10 with TwoOne, 15 with TwoOne and
		/// TwoTwo, 30 with all three.
		/// </summary>
		void DmageBuff(){
			if (TwoOne == false && TwoTwo == false && TwoThree == false) {
				blessLVL = 0;
			}
			if (TwoOne == true) {
				blessLVL = 10;
			}
			if (TwoOne == true && TwoTwo == true) {
				blessLVL = 15;
			}
			if (TwoOne == true && TwoTwo == true && TwoThree == true) {
				blessLVL = 30;
			}		
		}
		public void helpPanel(){
			zmiana1 ++;
		}
	void Sickness(){
		// Poison-style sickness: removes 0.05 health per frame and ends after 5 seconds of
		// accumulated time.
		if (sickness1) {
			this.health -= 0.05f;
			sicknessTimer += Time.deltaTime;
			if (sicknessTimer >= 5f) {
				sickness1 = false;
				sicknessTimer = 0;
			}
		}
	}
	void Sickness2(){
		// Slowing sickness: holds speeds at 3 and 1.5 for 5 seconds, then restores 5 and 3.
		if (sickness2) {
			Speed = 3f;
			SpeedB = 1.5f;
			sicknessTimer2 += Time.deltaTime;
			if (sicknessTimer2 >= 5f) {
				Speed = 5f;
				SpeedB = 3f;
				sickness2 = false;
				sicknessTimer2 = 0;
			}
		}
	}
	void Kolorowanka(){
		// Tints the health bar green for sickness1 only, blue for sickness2 only and red for
		// neither. With both active, the previous colour is kept.
		if (sickness1 && !sickness2) {
			healthIMG.color = Color.green;
			sickness1O.SetActive (true);
		}
		if (sickness2 && !sickness1) {
			healthIMG.color = Color.blue;
			sickness2O.SetActive (true);
		}
		if (sickness1 == false) {
			sickness1O.SetActive (false);
		}
		if (sickness2 == false) {
			sickness2O.SetActive (false);
		}
		if (sickness1 == false && sickness2 == false) {
			healthIMG.color = Color.red;
		}
		
	}
	/// <summary>
	/// Picks dmgsuma from the level and how far row Three is bought. For levels 2 to 9 the pattern
	/// is 100 + step × (lvl − 1), with step 10, 25, 50 or 75, e.g. level 4 with ThreeOne and
	/// ThreeTwo gives 100 + 50 × 3 = 250. Level 10 uses its own values.
	/// </summary>
	void Leveling2(){
		if (lvl == 1) {
			// At level 1 only the no-skill case is assigned. Any other combination keeps the
			// previous value.
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 100;			
			}
		}
		else if (lvl == 2) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 110;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 125;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 150;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 175;
			}
		} else if (lvl == 3) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 120;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 150;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 200;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 250;
			}
		} else if (lvl == 4) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 130;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 175;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 250;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 325;
			}
		} else if (lvl == 5) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 140;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 200;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 300;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 400;
			}
		} else if (lvl == 6) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 150;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 225;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 350;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 475;
			}
		} else if (lvl == 7) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 160;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 250;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 400;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 550;
			}
		} else if (lvl == 8) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 170;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 275;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 450;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 625;
			}
		} else if (lvl == 9) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 180;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 300;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 500;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 700;
			}
						
		} else if (lvl == 10) {
			if (ThreeOne == false && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 255;			
			} else if (ThreeOne == true && ThreeTwo == false && ThreeThree == false) {
				dmgsuma = 350;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == false) {
				dmgsuma = 525;
			} else if (ThreeOne == true && ThreeTwo == true && ThreeThree == true) {
				dmgsuma = 710;
			}
		}
	}
	}
