/*
 * Runs a nine-stage tutorial as a chain of latched flags. Update first shows or hides the tagged
 * parcel objects, then calls Step1 to Step9 in order every frame. Stages two to eight act only
 * when all earlier stage flags are true, and when a stage's own sub-step flags are all set it
 * hides its Part panel and shows the next one. Sub-steps come partly from input read here, partly
 * from public fields this class only reads, such as step2_1 or step6_3, and partly from counters
 * that warrTutScript raises. Along the way it writes fixed values into the gold, mainBase and
 * archerVer1 components and arms the tutorial spawners.
 */
using DigitalRuby.ThunderAndLightning;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

    [Header("Steps")]
    public GameObject Part1;
    public GameObject Part2;
    public GameObject Part3;
    public GameObject Part4;
    public GameObject Part5;
    public GameObject Part6;
    public GameObject Part7;
    public GameObject Part8;
    public GameObject Part9;
    [Header("Step 1")]
    public GameObject arrowLeft;
    public GameObject arrowRight;
    public GameObject arrowUp;
    public GameObject arrowDown;
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    /// <summary>
    /// Stage one sub-steps: mouse at the right edge, mouse at the left edge, scroll down and scroll
    /// up; each latches true the first time it happens.
    /// </summary>
    bool step1_1;
    bool step1_2;
    bool step1_3;
    bool step1_4;
    public bool step1;
    [Header("Step 2")]
    bool cashCatch;
    public GameObject arrowShop;
    public GameObject arrowTower;
    public GameObject arrowMachineGun;
    public GameObject arrowPlace1;
    public GameObject arrowPlace2;

    [HideInInspector] public bool step2_1;
    [HideInInspector] public bool step2_2;
    [HideInInspector] public bool step2_3;
    [HideInInspector] public bool step2_4;
    [HideInInspector] public bool step2_5;
    public bool step2;
    public GameObject obj2_1;
    public GameObject obj2_2;
    public GameObject obj2_3;
    public GameObject obj2_4;
    public GameObject obj2_5;
    [Header("Step 3")]
    public GameObject warrior;
    public GameObject objective2;
    public GameObject arrow3;
    public GameObject obj3_1;
    public GameObject obj3_2;
    [HideInInspector] public bool step3_1;
    [HideInInspector] public bool step3_2;
    public bool step3;
    [Header("Step 4")]
    public GameObject rightMouse;
    public GameObject WSAD;
    public GameObject W;
    public GameObject S;
    [HideInInspector] public bool step4_1;
    [HideInInspector] public bool step4_2;
    [HideInInspector] public bool step4_3;
    public bool step4;
    /// <summary>
    /// Set once the right button is held while the mouse moves left (mouseLeft) or right
    /// (mouseRight); both stay set, so the two moves may happen in any order and on different
    /// frames.
    /// </summary>
    bool mouseLeft;
    bool mouseRight;
    bool wBool;
    bool sBool;
    public GameObject obj4_1;
    public GameObject obj4_2;
    public GameObject obj4_3;
    
    [Header("Step 5")]
    bool cashCatch2;
    bool cashCatch3;
    public GameObject leftClick;
    public GameObject burstArrow;
    public GameObject freezeArrow;
    public GameObject shootBurst;
    public GameObject shootFreeze;
    [HideInInspector] public bool step5_1;
    [HideInInspector] public bool step5_2;
    [HideInInspector] public bool step5_3;
    [HideInInspector] public bool step5_4;
    [HideInInspector] public bool step5_5;
    public bool step5;
    public GameObject obj5_1;
    public GameObject obj5_2;
    public GameObject obj5_3;
    public GameObject obj5_4;
    public GameObject obj5_5;
    [Header("Step 6")]
    public GameObject arrowBuffer;
    public GameObject characterArrow;
    public GameObject skillArrow;
    bool buildedCatch;
    /// <summary>
    /// Latch so stage six adds its 100 exp only once.
    /// </summary>
    bool expCatch;
    [HideInInspector] public bool step6_1;
    [HideInInspector] public bool step6_2;
    [HideInInspector] public bool step6_3;
    [HideInInspector] public bool step6_4;
    public bool step6;
    /// <summary>
    /// Counts tutorial enemies killed in stage six, incremented by warrTutScript; stage six's
    /// second sub-step needs 6.
    /// </summary>
    [HideInInspector] public int step6int;
    public GameObject obj6_1;
    public GameObject obj6_2;
    public GameObject obj6_3;
    public GameObject obj6_4;
    [Header("Step 7")]
    public GameObject cannonArrow;
    public GameObject cannon;
    [HideInInspector] public bool step7_1;
    [HideInInspector] public bool step7_2;
    [HideInInspector] public bool step7_3;
    public bool step7;
    /// <summary>
    /// Count of kills in stage seven, incremented by warrTutScript; stage seven's third sub-step
    /// needs 5.
    /// </summary>
    public int step7int;
    public GameObject obj7_1;
    public GameObject obj7_2;
    public GameObject obj7_3;
    [HideInInspector][Header("Step 8")] public bool step8_1;
    [HideInInspector][Header("Step 8")] public bool step8_2;
    public GameObject ArrowBase;
    bool step8;
    /// <summary>
    /// Keeps stage eight's base health reset and spawner start to a single frame.
    /// </summary>
    bool step8spawn;
    public GameObject obj8_1;
    public GameObject obj8_2;
    [Header("Step 9")]
    public GameObject obj9_1;
    public GameObject obj9_2;
    [HideInInspector] public bool step9_1;
    [HideInInspector] public bool step9_2;
    public bool step9;
    public Text objective1Tekst;
    public GameObject Congratsy;
    /// <summary>
    /// Raised by warrTutScript; Step9 completes its first sub-step when this reaches 15.
    /// </summary>
    [HideInInspector] public int step9int;

    [HideInInspector]
    public AudioSource source;
    public AudioClip done;
    public AudioClip lightningShot;

    public GameObject SpawnObj;
    public GameObject spawn2;
    public GameObject blyskawica;
    /// <summary>
    /// Latch for the one-time lightning and cannon swap at the end of stage seven.
    /// </summary>
    bool lightingBool;
    public GameObject cannon1;
    public GameObject cannon2;
    public GameObject wybuch;
    /// <summary>
    /// Seconds accumulated after stage seven's sub-steps all hold; the lightning fires once this
    /// reaches 1.
    /// </summary>
    float timer;

    /// <summary>
    /// Objects tagged TutorialTag, all switched on or off together by ParcelSettings every frame.
    /// </summary>
    [HideInInspector] public GameObject[] Parcels;
    /// <summary>
    /// Set when stage two completes; ParcelSettings reads it every frame.
    /// </summary>
    bool parcelBool;
    /// <summary>
    /// Latch so Continue sets g to 100 only on its first call.
    /// </summary>
    bool lastCatch;

	// Use this for initialization
	void Start () {
        // FindGameObjectsWithTag returns only active objects, so the parcels must be active when
        // this runs; ParcelSettings hides them again on the first frame.
        Parcels = GameObject.FindGameObjectsWithTag("TutorialTag");
		// Only Part1 starts visible; each stage method switches the next panel on.
		Part1.SetActive(true);
        Part2.SetActive(false);
        Part3.SetActive(false);
        Part4.SetActive(false);
        Part5.SetActive(false);
        Part6.SetActive(false);
        Part7.SetActive(false);
        Part8.SetActive(false);
        Part9.SetActive(false);

        source = GetComponent<AudioSource>();
        
	}
	
	// Update is called once per frame
	void Update () {
        // ParcelSettings runs before the stages, so a parcelBool set by Step2 takes effect on the
        // next frame.
        ParcelSettings();
        // Order matters: after step1, Step1 sets Part2 active every frame and Step2 deactivates it
        // later in the same frame once step2 holds, so the last call of the frame decides which
        // panel is drawn.
        Step1();
        Step2();
        Step3();
        Step4();
        Step5();
        Step6();
        Step7();
        Step8();
        Step9();
    }

    /// <summary>
    /// Writes the active state of every parcel each frame, so any parcel switched elsewhere is
    /// forced back to match parcelBool.
    /// </summary>
    public void ParcelSettings()
    {
            if (!parcelBool)
            {
                foreach (GameObject parcelObjects in Parcels)
                {
                    parcelObjects.SetActive(false);
                }
            }
            else
            {
                foreach (GameObject parcelObjects in Parcels)
                {
                    parcelObjects.SetActive(true);
                }
            }
    }

    void Step1()
    {
        // With Screen.width at 1920 the mouse x must reach 1900.8 or more here; the left-edge
        // check below needs 19.2 or less.
        if (Input.mousePosition.x >= Screen.width*0.99f&&step1_1==false)
        {
            // The hint arrow is destroyed, not hidden, so it cannot be shown again.
            Destroy(arrowRight);
            obj1.SetActive(true);
            source.PlayOneShot(done);
            step1_1 = true;
        }
        if (Input.mousePosition.x <= Screen.width*0.01f && step1_2 == false)
        {
            Destroy(arrowLeft);
            obj2.SetActive(true);
            source.PlayOneShot(done);
            step1_2 = true;
        }
        // Any nonzero scroll in a single frame is enough to satisfy the matching direction's
        // sub-step.
        if (Input.GetAxis("Mouse ScrollWheel") < 0 && step1_3 == false)
        {
            Destroy(arrowDown);
            obj3.SetActive(true);
            source.PlayOneShot(done);
            step1_3 = true;
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && step1_4 == false)
        {
            Destroy(arrowUp);
            obj4.SetActive(true);
            source.PlayOneShot(done);
            step1_4 = true;
        }
        // Nothing in this class clears step1, so the later stages stay unlocked once it is set.
        if (step1_1&&step1_2&&step1_3&&step1_4)
        {
            step1 = true;
        }
        if (step1)
        {
            Part1.SetActive(false);
            Part2.SetActive(true);
        }
        else
        {
            // Keeps Part2 hidden until stage one finishes, even if it starts active in the scene.
            Part2.SetActive(false);
        }
        
    }

    void Step2()
    {
        if (step1)
        {
            // Placement hints: arrowPlace1 shows between step2_2 and step2_3, and arrowPlace2
            // between step2_4 and step2_5.
            if (step2_2 == true && step2_3 == false)
            {
                arrowPlace1.SetActive(true);
            }
            if (step2_4 == true && step2_5 == false)
            {
                arrowPlace2.SetActive(true);
            }
            //step2_1
            if (step2_1 == true)
            {
                arrowShop.SetActive(false);
                obj2_1.SetActive(true);
            }
            //step2_2
            if (step2_2 == true)
            {
                arrowTower.SetActive(false);
                obj2_2.SetActive(true);
            }
            //step2_3
            if (step2_3 == true)
            {
                // Looked up every frame while step2_3 holds; an object tagged gold with a gold
                // component must exist, or GetComponent is called on null and throws.
                gold cashes = GameObject.FindWithTag("gold").GetComponent<gold>();
                if (cashCatch == false)
                {
                    cashes.g = 20;
                    cashCatch = true;
                }
                arrowPlace1.SetActive(false);
                // arrowMachineGun is switched on here every frame and switched off just below once
                // step2_4 holds, so that ordering is what keeps it hidden.
                arrowMachineGun.SetActive(true);
                obj2_3.SetActive(true);
            }
            //step2_4
            if (step2_4 == true)
            {
                arrowMachineGun.SetActive(false);
                obj2_4.SetActive(true);
            }
            //step2_5
            if (step2_5 == true)
            {
                arrowPlace2.SetActive(false);
                obj2_5.SetActive(true);
            }
            //completed
            if (step2_1 && step2_2 && step2_3 && step2_4 && step2_5)
            {
                step2 = true;
            }
            if (step2)
            {
                // Turns the parcels on from the next frame, when ParcelSettings runs.
                parcelBool = true;
                Part2.SetActive(false);
                Part3.SetActive(true);
            }
            else
            {
                Part3.SetActive(false);
            }
        }
    }

    void Step3()
    {
        if (step1 && step2)
        {
            // The null check covers the warrior having been destroyed, since Unity's equality
            // treats a destroyed object as null.
            if (warrior != null)
            {
                warrior.SetActive(true);
            }
            // step3_1 is set by warrTutScript when one of its objects dies; step3_2 is not set in
            // this class.
            if (step3_1 == true)
            {
                objective2.SetActive(true);
                obj3_1.SetActive(true);
                arrow3.SetActive(true);
            }
            // arrow3 turns on with step3_1 and this later block turns it off, so it shows only
            // until step3_2 holds.
            if (step3_2 == true)
            {
                obj3_2.SetActive(true);
                arrow3.SetActive(false);
            }
            if (step3_1 && step3_2)
            {
                step3 = true;
            }
            if (step3)
            {
                Part3.SetActive(false);
                Part4.SetActive(true);
            }
            else
            {
                Part4.SetActive(false);
            }
        }
    }

    void Step4()
    {
        if (step1 && step2 && step3 == true)
        {
            // Pressing the 2 key completes the first sub-step and unlocks the WSAD and right-mouse
            // hints below.
            if(Input.GetKeyDown(KeyCode.Alpha2)&& step4_1 == false)
            {
                source.PlayOneShot(done);
                step4_1 = true;
                obj4_1.SetActive(true);
            }
            if (step4_1 == false)
            {
                WSAD.SetActive(false);
                rightMouse.SetActive(false);
            }
            else
            {
                WSAD.SetActive(true);
                rightMouse.SetActive(true);
            }
            // Horizontal mouse motion counts only while the right button is held.
            if(Input.GetMouseButton(1) && Input.GetAxis("Mouse X") > 0)
            {
                mouseRight = true;
            }
            if (Input.GetMouseButton(1) && Input.GetAxis("Mouse X") < 0)
            {
                mouseLeft = true;
            }
            if (mouseRight && mouseLeft && step4_2==false)
            {
                source.PlayOneShot(done);
                step4_2 = true;
            }
            // rightMouse is switched on above every frame after step4_1, so this later line is
            // what keeps it hidden once step4_2 holds.
            if(step4_2 == true)
            {
                obj4_2.SetActive(true);
                rightMouse.SetActive(false);
            }

            // W and S presses are read whenever stage four is unlocked, even before step4_1, and
            // each hides its hint at once.
            if(Input.GetKeyDown(KeyCode.W))
            {
                wBool = true;
                W.SetActive(false);
            }

            if (Input.GetKeyDown(KeyCode.S))
            {
                S.SetActive(false);
                sBool = true;
            }

            if (sBool&&wBool&&step4_3==false)
            {
                source.PlayOneShot(done);
                step4_3 = true;
                obj4_3.SetActive(true);
            }
            if(step4_1 && step4_2 && step4_3)
            {
                step4 = true;
            }
            // Unlike earlier stages there is no else branch, so Part5 is not forced hidden before
            // stage four finishes.
            if (step4)
            {
                Part4.SetActive(false);
                Part5.SetActive(true);
            }
        }
    }

    void Step5()
    {
        if (step1 && step2 && step3 && step4)
        {
            // Each later block needs every earlier sub-step, so a flag set out of order shows
            // nothing until the ones before it hold; for example, step5_3 alone leaves obj5_3
            // hidden.
            if (step5_1)
            {
                gold cashes = GameObject.FindWithTag("gold").GetComponent<gold>();
                // Sets g to 70 only on the first frame step5_1 holds.
                if (cashCatch2 == false)
                {
                    cashes.g = 70;
                    cashCatch2 = true;
                }
                leftClick.SetActive(false);
                burstArrow.SetActive(true);
                obj5_1.SetActive(true);
            }
            if (step5_1 && step5_2)
            {
                burstArrow.SetActive(false);
                shootBurst.SetActive(true);
                obj5_2.SetActive(true);
            }
            if (step5_1 && step5_2 && step5_3)
            {
                gold cashes = GameObject.FindWithTag("gold").GetComponent<gold>();
                if (cashCatch3 == false)
                {
                    cashes.g = 40;
                    cashCatch3 = true;
                }
                shootBurst.SetActive(false);
                freezeArrow.SetActive(true);
                obj5_3.SetActive(true);

            }
            if (step5_1 && step5_2 && step5_3 && step5_4)
            {
                freezeArrow.SetActive(false);
                shootFreeze.SetActive(true);
                obj5_4.SetActive(true);
            }
            if (step5_1 && step5_2 && step5_3 && step5_4 && step5_5)
            {
                shootFreeze.SetActive(false);
                obj5_5.SetActive(true);
                
            }
            // The step5 == false guard confines the reset of base health to 1 to a single frame.
            if (step5_1 && step5_2 && step5_3 && step5_4 && step5_5 && step5==false)
            {
                mainBase towerHp = GameObject.FindWithTag("base").GetComponent<mainBase>();
                towerHp.health = 1;
                step5 = true;
            }
            if (step5)
            {
                Part5.SetActive(false);
                Part6.SetActive(true);
            }
        }
    }

    void Step6()
    {
        if (step1 && step2 && step3 && step4 && step5)
        {
            // arrowBuffer is switched on every frame and hidden again just below once step6_1
            // holds.
            arrowBuffer.SetActive(true);
            if (step6_1)
            {
                obj6_1.SetActive(true);
                arrowBuffer.SetActive(false);
                spawnerTutorial spawn6 = SpawnObj.GetComponent<spawnerTutorial>();
                // Set every frame while step6_1 holds, so spawnerTutorial clearing this flag does
                // not last; only that spawner's own n check ends the wave.
                spawn6.isSpawning = true;
                // At least 6, so two kills in one frame that skip past 6 still complete it.
                if(step6int >= 6)
                {
                    step6_2 = true;
                }
            }
            if (step6_2)
            {
                // The player is fetched every frame while step6_2 holds, but the exp bonus is
                // added only once through expCatch.
                archerVer1 expCatches = GameObject.FindWithTag("Player").GetComponent<archerVer1>();
                if (expCatch == false)
                {
                    expCatches.exp += 100;
                    expCatch = true;
                }
                obj6_2.SetActive(true);
                characterArrow.SetActive(true);
            }
            // step6_3 and step6_4 are not set in this class; the hint passes from characterArrow
            // to skillArrow, which hides again at step6_4.
            if (step6_3)
            {
                obj6_3.SetActive(true);
                characterArrow.SetActive(false);
                skillArrow.SetActive(true);
            }
            if (step6_4)
            {
                obj6_4.SetActive(true);
                skillArrow.SetActive(false);
            }
            if (step6_1 && step6_2 && step6_3 && step6_4)
            {
                step6 = true;
            }
            if (step6)
            {
                Part6.SetActive(false);
                Part7.SetActive(true);
            }
        }
    }

    void Step7()
    {
        if (step1 && step2 && step3 && step4 && step5 && step6)
        {
            // Fetched every frame of stage seven, so the cannon object must carry a
            // cannonshotScript.
            cannonshotScript cannonScript = cannon.GetComponent<cannonshotScript>();
            // Pressing 1 enables the cannon script; step7_2 must then be set outside this class
            // before the spider wave starts.
            if (Input.GetKeyDown(KeyCode.Alpha1)&&step7_1==false)
            {
                source.PlayOneShot(done);
                cannonArrow.SetActive(true);
                cannonScript.enabled = true;
                obj7_1.SetActive(true);
                step7_1 = true;
            }
            if (step7_2)
            {
                cannonArrow.SetActive(false);
                spawnerTutorial spawn6 = SpawnObj.GetComponent<spawnerTutorial>();
                // Like stage six, the flag is set every frame, and the spawner's i check ends the
                // wave.
                spawn6.isSpawning2 = true;
                if(step7int >= 5)
                {
                    step7_3 = true;
                }
            }
            if (step7_3)
            {
                obj7_3.SetActive(true);
            }
            if (step7_1 && step7_2 && step7_3)
            {
                // step7 and the panel switch take effect on the first frame all three sub-steps
                // hold, but the lightning waits: this block keeps running on later frames, adding
                // Time.deltaTime until timer reaches 1 second, and then fires once.
                if(lightingBool==false)
                {
                    timer += Time.deltaTime;
                    if(timer>=1)
                    {
                        LightningBoltPrefabScript lightningScript = blyskawica.GetComponent<LightningBoltPrefabScript>();
                        lightningScript.Trigger();
                        // The second argument plays the clip at full volume scale.
                        source.PlayOneShot(lightningShot,1);
                        cannon1.SetActive(false);
                        cannon2.SetActive(true);
                        wybuch.SetActive(true);
                        lightingBool = true;
                    }
                }
                step7 = true;
                Part7.SetActive(false);
                Part8.SetActive(true);
            }
            
        }
    }

    void Step8()
    {
        if (step1 && step2 && step3 && step4 && step5 && step6 && step7)
        {
            // Looked up every frame; AtTower on the player is set by the changer3 trigger zone.
            archerVer1 checkBuilded = GameObject.FindWithTag("Player").GetComponent<archerVer1>(); 
            // ArrowBase points the way until the player first reaches the tower zone.
            if (step8_1 == false)
            {
                ArrowBase.SetActive(true);
            }
            if (checkBuilded.AtTower && step8_1 == false)
            {
                step8_1 = true;
                if(step8_1 == true)
                {
                    ArrowBase.SetActive(false);
                }
            }
            // Runs once: shows the objective, sets base health to 15 and starts the spawner on
            // spawn2.
            if (step8_1 && step8spawn == false)
            {
                obj8_1.SetActive(true);
                spawner spawnscript = spawn2.GetComponent<spawner>();
                mainBase towerHp = GameObject.FindWithTag("base").GetComponent<mainBase>();
                towerHp.health = 15;
                spawnscript.isSpawning = true;
                step8spawn = true;
            }
            // InTower counts only after step8_1, so being in the tower before reaching the zone
            // does nothing.
            if (step8_1 && step8_2 == false && checkBuilded.InTower == true)    
            {
                step8_2 = true;
            }
            if (step8_2)
            {
                obj8_2.SetActive(true);
            }
            if (step8_1 && step8_2)
            {
                step8 = true;
            }
            if (step8)
            {
                Part8.SetActive(false);
                // Part9 is shown only while step9 is false, so once Continue hides it, this line
                // does not bring it back.
                if (step9 == false)
                {
                    Part9.SetActive(true);
                }
            }
        }
    }

    void Step9()
    {
        // Step9 runs every frame from the start with no stage gate, so the terrain's
        // StatesConfigure and the LanguageScript object must exist from the first frame.
        StatesConfigure state = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>();
        if (step9int >= 15)
        {
            objective1Tekst.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().step9WarunkiText1_1;
        }
        else
        {
            // Below 15 the count sits between two language strings: with step9int at 7 the text is
            // step9WarunkiText1_2, then 7, then step9WarunkiText1_3.
            objective1Tekst.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().step9WarunkiText1_2 + step9int.ToString() + GameObject.Find("LanguageScript").GetComponent<languageScript>().step9WarunkiText1_3;
        }
        // Plays once, when the count first reaches 15 or more.
        if (step9int >= 15 && step9_1 == false)
        {
            source.PlayOneShot(done);
            step9_1 = true;
        }
        if (step9_1)
        {
            obj9_1.SetActive(true);
        }
        // Completes when the StatesConfigure state reads 0 after step9_1; the step9_2 guard keeps
        // the pause and the Congratsy panel to a single trigger.
        if (step9_1 && step9_2 == false && state.state == 0)        
        {
            source.PlayOneShot(done);
            // A time scale of 0 halts time-based updates until Continue restores 1.
            Time.timeScale = 0;
            Congratsy.SetActive(true);
            step9_2 = true;
        }
        // step9 is set in the same frame as the pause, which stops Step8 from showing Part9 again.
        if (step9_1 && step9_2)
        {
            step9 = true;
        }
    }

    /// <summary>
    /// Public entry for leaving the final panel: it resumes time, sets g to 100 on its first call
    /// only, hides both panels and enables the GeneralGenerateEnemyScript on the object tagged
    /// SpecialAttack.
    /// </summary>
    public void Continue()
    {
        Time.timeScale = 1;
        gold cashes = GameObject.FindWithTag("gold").GetComponent<gold>();
        if (lastCatch == false)
        {
            cashes.g = 100;
            lastCatch = true;
        }
        Congratsy.SetActive(false);
        Part9.SetActive(false);
        GeneralGenerateEnemyScript generator = GameObject.FindWithTag("SpecialAttack").GetComponent<GeneralGenerateEnemyScript>();
        generator.enabled = true;
    }
}
