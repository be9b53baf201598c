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
	float rightClickTimer ;
	//left
	float leftClickTimer ;
	//down
	float downClickTimer ;
	//fon
	float upClickTimer ;
	//scroll
	float zoomClickCount ;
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
				upClickTimer += Time.deltaTime; //sound counter
				if(upClickTimer > 0.12f)
				{ 
					upClickTimer = 0; 
					// In corners the vertical click is skipped, leaving the sideways click to
					// play.
					if (Input.mousePosition.x <= Screen.width * 0.99f) { //cannot overflow sound
						if (Input.mousePosition.x >= Screen.width * 0.01f) {
							source.PlayOneShot (click,0.3f);} //sound
					}
				}
				this.transform.Translate(Vector3.forward * Time.deltaTime * (ScrollSpeed),Space.World);//move
			}
			else{upClickTimer = 0 ;} //if is out - cannot overflow sound
		}
		else{upClickTimer = 0 ;}
		//same vice versa is for each direction
		if (Input.mousePosition.y <= Screen.height * 0.01f)
		{
			if(position.z >= maxDown + (maxHeight - this.transform.position.y))
			{
				downClickTimer += Time.deltaTime;
				if(downClickTimer > 0.12f)
				{ 
					downClickTimer = 0; 
					if (Input.mousePosition.x <= Screen.width * 0.99f) { 
						if (Input.mousePosition.x >= Screen.width * 0.01f) {
							source.PlayOneShot (click,0.3f);}
					}
				}
				this.transform.Translate(Vector3.back * Time.deltaTime * (ScrollSpeed),Space.World);
			}
			else{downClickTimer = 0 ;}
		}
		else{downClickTimer = 0 ;}
		// Sideways panning is in local space while forward and back are in world space.
		if (Input.mousePosition.x >= Screen.width * 0.99f && position.x <= maxRight )
		{
			rightClickTimer +=  Time.deltaTime;
			if(rightClickTimer > 0.12f) 
			{ 
				rightClickTimer = 0 ; 
				source.PlayOneShot (click,0.3f);
			}
			this.transform.Translate(Vector3.right * Time.deltaTime * (ScrollSpeed),Space.Self);
		} 
		else{rightClickTimer = 0;}
		if (Input.mousePosition.x <= Screen.width * 0.01 && position.x >= maxLeft)
		{leftClickTimer +=  Time.deltaTime;
			if(leftClickTimer > 0.12f) 
			{ 
				leftClickTimer = 0 ; 
				source.PlayOneShot (click,0.3f);
			}
			this.transform.Translate(Vector3.left * Time.deltaTime * (ScrollSpeed),Space.Self);
		} 
		else{ leftClickTimer = 0;} 
		//scroll zoom & sound
		if (Input.GetAxis("Mouse ScrollWheel") < 0 && position.y <= maxHeight && canScroll)
			{
				zoomClickCount ++;
			// Clicks on every sixth zoom frame.
			if(zoomClickCount >= 6) {
				source.PlayOneShot (click,0.3f);
				zoomClickCount = 0 ;
				}
			this.transform.Translate(Vector3.back * Time.deltaTime * (ScrollSpeed),Space.Self);
			}
		if (Input.GetAxis("Mouse ScrollWheel") > 0 && position.y >= minHeight && canScroll)
		{zoomClickCount ++;
			if(zoomClickCount >= 6)  {
				source.PlayOneShot (click,0.3f);
				zoomClickCount = 0;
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
