using UnityEngine;
using UnityEngine.UI;

public class healthRad : MonoBehaviour {

    private Slider healthBar; //healtbar
	private float timer ; //wait for destroy
	private Canvas healthBarCanvas; //canvas
	private Animator anim ;
    public AudioClip die;
	private NavMeshAgent agent ;
	public GameObject shield ;
	public GameObject cloneshield ;
	public GameObject sword ;
	public GameObject clonesword ;
	private bool dropped ; //only drop clone item once
	private agent script ;

	public float life = 1000;
    public int howMuchGold;
    public bool turnOffColider; //if should be - off

	public bool turnOffAnim = true;
	
	// Use this for initialization
	void Start () {
		script = GetComponent<agent> ();
		agent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator>();
		healthBarCanvas = GetComponentInChildren <Canvas>();
		healthBar = GetComponentInChildren<Slider>();
        if (healthBarCanvas != null) //if theres canvas ,get it
        {
            healthBarCanvas.renderMode = RenderMode.WorldSpace; //set mode
        }	
	}
	// Update is called once per frame
	void Update () {
       // Death pose and physics shutdown apply only when turnOffColider is set, and are reapplied
       // every frame while life stays at or below zero.
       if(life <= 0 && turnOffColider) //if should be off collider (depands if is killable or not (as i can destroy object)
        {
           
            anim.SetBool("isDead", true); //anim

            BoxCollider body = GetComponent<BoxCollider>(); //change collider
            body.enabled = false;

            Rigidbody body2 = GetComponent<Rigidbody>(); //and rigidbody too
             body2.isKinematic = true;
            
        }
        // The bar faces camera2 in state 0 and camera3 in state 2; in state 1 it keeps its last
        // rotation.
        if (healthBarCanvas != null) //canvas rotation
        {
            StatesConfigure conf = GameObject.FindWithTag("terrain").GetComponent<StatesConfigure>();
            if (conf.state == 0)
            {
                healthBarCanvas.transform.LookAt(conf.camera2.transform);
            }
            if (conf.state == 1)
            {
            }
            if (conf.state == 2)
            {
                healthBarCanvas.transform.LookAt(conf.camera3.transform);
            }
           
        }
		Life ();
   }
    void Life()
    {
		// The slider takes raw life, so its max value has to match life's range (1000 by default).
		if (healthBar != null) { //healtbar value to life
			healthBar = GetComponentInChildren<Slider>(); 
			healthBar.value = life;
		}
        if (life <= 0)
        {
			if(healthBarCanvas != null){ //turn off soma components (its dead)
				healthBarCanvas.enabled = false;}
			agent.enabled = false;
			if(turnOffAnim) //if should be off anim (bugs)
			anim.enabled = false;
			script.enabled = false;

			// Gold and the item swap run once per death, guarded by dropped.
			if(!dropped){ //spawn sword nad shield
                //gold
				GameObject goldtag = GameObject.FindWithTag("gold");
                gold goldscr = goldtag.GetComponent<gold>();
                goldscr.g += howMuchGold;
				//item
				if(shield != null && cloneshield != null && sword != null && clonesword != null){
				Destroy(shield);
				Destroy(sword);
				Instantiate(cloneshield, shield.transform.position, shield.transform.rotation);
				Instantiate(clonesword, sword.transform.position, sword.transform.rotation);}
				dropped = true;
			}

			// The object is removed about seven seconds after life first reaches zero.
			timer += Time.deltaTime;
			if (timer >= 7) //waiting
			{
				timer = 0;
				Destroy(this.gameObject); //destroy this object
			}
		
        }
		
    }
}
