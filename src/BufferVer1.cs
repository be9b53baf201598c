/*
 * Runs a pickup that cycles through three buff icons until the player touches it, then grants the
 * buff whose icon is shown at that moment. While the buff lasts, the particle objects are off, the
 * icon cycle is frozen, and the floating canvas rises, fades and snaps back to its starting point.
 * After 50 seconds the matching flag on the player's archerVer1 is cleared, a sound plays and the
 * cycle resumes. Each pickup also raises the camera's bloom to its maximum, and Update then lowers
 * it back toward the minimum.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class BufferVer1 : MonoBehaviour {

	public GameObject parti1;
	public GameObject parti2;
	public GameObject camera1;


	bool buffed;
	bool CanvSequenceDone;

	public int i;
	float timer;
	float BuffTimer;

	public RectTransform buffCanvas;
	Vector3 startpointCanv;
	UnityEngine.UI.Image images;
	UnityEngine.UI.Text texts;
	Color txtColor;
	Color imgColor;

	Color tempColor1;
	Color tempColor2;

	public GameObject buffer1;
	public GameObject buffer2;
	public GameObject buffer3;

	AudioSource source;
	public AudioClip buff;
	public AudioClip buffout;

	float BloomMin = 0.37f;
	float BloomMax = 2.5f;
	BloomOptimized bloom;

	// Use this for initialization
	void Start () {

		bloom=camera1.GetComponent<BloomOptimized>();
		bloom.intensity=BloomMin;
		source = GetComponent<AudioSource> ();

		CanvSequenceDone = false;
		startpointCanv=buffCanvas.position;
	
	}
	
	// Update is called once per frame
	void Update () {
		Bloomer ();
	
		if (buffed == false) {
			parti1.SetActive(true);
			parti2.SetActive(true);
		}

		if(buffed==true){
					parti1.SetActive(false);
					parti2.SetActive(false);
				}

		//iteruje szanse wystapienia buffu
		if(i==0){
			buffer1.SetActive(true);
			buffer2.SetActive(false);
			buffer3.SetActive(false);
			// The shown buffer's Image and Text are cached here so that the pickup snapshot and
			// the fade both act on whichever icon is on screen.
			images=buffer1.GetComponent<UnityEngine.UI.Image>();
			texts=buffer1.GetComponentInChildren<UnityEngine.UI.Text>();
		}

		if(i==1){
			buffer1.SetActive(false);
			buffer2.SetActive(true);
			buffer3.SetActive(false);
			images=buffer2.GetComponent<UnityEngine.UI.Image>();
			texts=buffer2.GetComponentInChildren<UnityEngine.UI.Text>();
		}

		if(i==2){
			buffer1.SetActive(false);
			buffer2.SetActive(false);
			buffer3.SetActive(true);
			images=buffer3.GetComponent<UnityEngine.UI.Image>();
			texts=buffer3.GetComponentInChildren<UnityEngine.UI.Text>();
		}

		//znikanie buffu
		if (buffed == true) {
			BuffTimer += Time.deltaTime;

						if (BuffTimer >= 50) {
								
								if(i==0){
									archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
									plyr1.buff1=false;
								}
								if(i==1){
									archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
									plyr1.buff2=false;
								}
								if(i==2){
									archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
									plyr1.buff3=false;
								}
				
								source.PlayOneShot(buffout);
								buffed = false;
								BuffTimer = 0;
								CanvSequenceDone = false;
						}
				}

		//dziala przy znikaniu buffu, generuje buffy
		if (buffed == false) {
			timer+=Time.deltaTime;
						// Each icon stays for half a second, so i steps 0, 1, 2, 0 about twice a
						// second.
						if (timer >= 0.5) {
								i++;
								timer = 0f;
						}

						if (i == 3) {
								i = 0;
						}
				} else {
			timer=0;
			// The fading copies are written every frame. Once the canvas sequence is done, the
			// later assignment of the saved originals in the same frame overrides this one.
			images.color=imgColor;
			texts.color=txtColor;
				}

		if(Camera.main!=null)
			buffCanvas.LookAt(Camera.main.transform.position);
				
				//animacja znikania nad buffami
		if (buffed == true && CanvSequenceDone==false) {
			buffCanvas.Translate (0, Time.deltaTime * 1.2f, 0, Space.World);
						// The rise ends when the canvas is 3 units above this object, and the
						// canvas then returns to its start. Fading begins once it is 2 units above
						// its start, about 1.7 seconds in at 1.2 units per second, and alpha then
						// drops by one unit per second.
						if ((this.transform.position.y - buffCanvas.position.y) <= -3) {
			
								CanvSequenceDone = true;

								if (CanvSequenceDone == true) {
				
									buffCanvas.position = startpointCanv;
				
								}
						}
			if((startpointCanv.y-buffCanvas.position.y)<=-2 && CanvSequenceDone==false){	

						txtColor.a-=Time.deltaTime;
						imgColor.a-=Time.deltaTime;
			 						}
				}

		if(CanvSequenceDone==true){
						images.color=tempColor1;
						texts.color=tempColor2;
				}

	}

		
	void OnTriggerEnter (Collider player){

		if(player.tag=="Player" && buffed==false){

			//TUTORIAL ONLY - prints over the info of using next buffs
			if(Application.loadedLevel==11){
				TutorialScript tutorial=GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
				
				if(tutorial!=null){tutorial.step6_1=true;}
			}

		//aktywacja blooma
			bloom.intensity=BloomMax;
		//zmiana koloru buffu

			source.PlayOneShot(buff);
 

				// The img/txt copies are the ones that fade, while the temp copies keep the
				// original colours so they can be restored after the canvas returns.
				imgColor=images.color;
				txtColor=texts.color;

				tempColor1=images.color;
				tempColor2=texts.color;

			if(i==0){
				Buff1 ();

					}
			if(i==1){
				Buff2 ();
					}

			if(i==2){
				Buff3 ();
					}
			buffed=true;
						}
				}
	
	void Buff1(){

		archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
		if(plyr1!=null){
			plyr1.buff1=true;
					}
			}
	
	void Buff2(){
		
		archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
		if(plyr1!=null){
			plyr1.buff2=true;
					}
			}

	void Buff3(){
		
		archerVer1 plyr1= GameObject.FindWithTag("Player").GetComponent<archerVer1>();
		if(plyr1!=null){
			plyr1.buff3=true;
					}
			}

	void Bloomer(){

		// Bloom falls by 4 per second, so from 2.5 it passes 0.37 after about 0.53 seconds and
		// then stops falling.
		if(bloom.intensity>=BloomMin){
			bloom.intensity-=Time.deltaTime*4;
				}

			}
}
