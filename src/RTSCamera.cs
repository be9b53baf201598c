using UnityEngine;
using UnityEngine.UI;

public class RTSCamera : MonoBehaviour {
	
	public float ScrollSpeed;

	public bool canScroll ;

	public float maxRight = 28;
	public float maxLeft = -101;
	public float maxDown = -12;
	public float maxUp = 100;
	public float maxHeight = 31 ;
	public float minHeight = 8 ;
	
	
	//right
	float i ;
	//left
	float y ;
	//down
	float d ;
	//fon
	float n ;
	//scroll
	float x ;
	//sounds
	private AudioSource source;
	public AudioClip click;
	//camera
	private Transform mainCamera ;
	//positions
	Vector3 position ;

	// Use this for initialization
	void Start () {
		canScroll = true ; //canScroll or not
		mainCamera = gameObject.GetComponent<Transform>(); //get position
		source = GetComponent<AudioSource>();
	
	}
	// Update is called once per frame
	void Update () {
		
		ScrollingTool (); //cannot zoom through tool (scrollrect) - needs 'onover'
		position = mainCamera.position; //get actual camera position
		// Pan speed grows with height: at y = 21 the camera moves 31 units per second.
		ScrollSpeed = position.y + 10; //speed
		// Edge zones are the outer 1% of the screen on each side.
		if (Input.mousePosition.y >= Screen.height * 0.99f) // directions by scrolling are managed by the screen edges
		{
			// The forward limit rises as the camera lowers: at y = 21 it stops near z = 100 + (31
			// − 21) = 110.
			if(position.z <= maxUp + (maxHeight -this.transform.position.y)) // with wider horizon - much faster
			{
				// A click plays at most every 0.12 s while panning, and the counter resets once
				// panning stops.
				n += Time.deltaTime; //sound counter
				if(n > 0.12f)
				{ 
					n = 0; 
					// In corners the vertical click is skipped, leaving the sideways click to
					// play.
					if (Input.mousePosition.x <= Screen.width * 0.99f) { //cannot overflow sound
						if (Input.mousePosition.x >= Screen.width * 0.01f) {
							source.PlayOneShot (click,0.3f);} //sound
					}
				}
				this.transform.Translate(Vector3.forward * Time.deltaTime * (ScrollSpeed),Space.World);//move
			}
			else{n = 0 ;} //if is out - cannot overflow sound
		}
		else{n = 0 ;}
		//same vice versa is for each direction
		if (Input.mousePosition.y <= Screen.height * 0.01f)
		{
			if(position.z >= maxDown + (maxHeight - this.transform.position.y))
			{
				d += Time.deltaTime;
				if(d > 0.12f)
				{ 
					d = 0; 
					if (Input.mousePosition.x <= Screen.width * 0.99f) { 
						if (Input.mousePosition.x >= Screen.width * 0.01f) {
							source.PlayOneShot (click,0.3f);}
					}
				}
				this.transform.Translate(Vector3.back * Time.deltaTime * (ScrollSpeed),Space.World);
			}
			else{d = 0 ;}
		}
		else{d = 0 ;}
		// Sideways panning is in local space while forward and back are in world space.
		if (Input.mousePosition.x >= Screen.width * 0.99f && position.x <= maxRight )
		{
			i +=  Time.deltaTime;
			if(i > 0.12f) 
			{ 
				i = 0 ; 
				source.PlayOneShot (click,0.3f);
			}
			this.transform.Translate(Vector3.right * Time.deltaTime * (ScrollSpeed),Space.Self);
		} 
		else{i = 0;}
		if (Input.mousePosition.x <= Screen.width * 0.01 && position.x >= maxLeft)
		{y +=  Time.deltaTime;
			if(y > 0.12f) 
			{ 
				y = 0 ; 
				source.PlayOneShot (click,0.3f);
			}
			this.transform.Translate(Vector3.left * Time.deltaTime * (ScrollSpeed),Space.Self);
		} 
		else{ y = 0;} 
		//scroll zoom & sound
		if (Input.GetAxis("Mouse ScrollWheel") < 0 && position.y <= maxHeight && canScroll)
			{
				x ++;
			// Clicks on every sixth zoom frame.
			if(x >= 6) {
				source.PlayOneShot (click,0.3f);
				x = 0 ;
				}
			this.transform.Translate(Vector3.back * Time.deltaTime * (ScrollSpeed),Space.Self);
			}
		if (Input.GetAxis("Mouse ScrollWheel") > 0 && position.y >= minHeight && canScroll)
		{x ++;
			if(x >= 6)  {
				source.PlayOneShot (click,0.3f);
				x = 0;
			}
			this.transform.Translate(Vector3.forward * Time.deltaTime * (ScrollSpeed),Space.Self);
		}
	}
	/// <summary>
	/// Zoom is off while the cursor is in the bottom-left area, 25% of the width by 35% of the
	/// height.
	/// </summary>
	void ScrollingTool(){ //script checks if theres tool in mouseposition
		if (Input.mousePosition.x <= Screen.width * 0.25f)
		{
			if(Input.mousePosition.y <= Screen.height * 0.35f)
			{
				canScroll = false; }
			else{canScroll = true;}}
		else{canScroll = true;} 
	}
}
