/*
 * Flies a touch-controlled aircraft. The on-screen slider sets a throttle target from 0 to 6,
 * Update eases speed toward it, moves the plane forward and makes it sink while slow, and
 * FixedUpdate pushes the rigidbody up in proportion to speed. Touching the runway object enables
 * ground steering and wing levelling. Passing speed 4 there allows takeoff and switches Update to
 * the airborne pitch, yaw and roll block. Hitting the terrain or water object spawns effects,
 * detaches the camera and destroys the plane and pads.
 */
using UnityEngine;

/*TOUCHPAD MODIFIED JetControl
*/
[RequireComponent (typeof(CharacterController))]

public class jetcontrol : MonoBehaviour {
	
	public AudioClip DiamondSound;
	public AudioClip touchdown;
	
	public static  int money = 0;
	
	public Transform explosion;
	public Transform spawnpoint;
	
	public Transform pieces;
	
	public AudioClip explosionsound;

	
	public Transform planedown;
	public Transform prefabtext;
	public Transform touchpads;
	
	/// <summary>
	/// Collisions are matched by exact object name, so the terrain, water and runway objects must
	/// carry these names.
	/// </summary>
	public string terrainname = "MOBILETR4";
	public string watername = "water";
	public Transform explosionwater;
	
	public static float airplaneangley;
	
	public static float rotationx;
	public static float rotationy;
	public static float rotationz;
	
	public float positionx;
	public static  float positiony;
	public float positionz;
	
	public float rotateback;
	
	public bool displaybrake;
	
	public static float speed;
	

	
	public float uplift;
	
	public float rightleftsoft;
	public float rightleftsoftabs;
	
	public float divesalto;
	public float diveblocker;
	
	public Joystick moveTouchPad;
	public Joystick rotateTouchPad;
	
	public string @string;
	public string string2 ;
	
	public float turningSpeed;
	public float climbSpeed;
	
	public string stabilizer;
	
	public float value = 0.011f;
	/// <summary>
	/// Speed eases toward this slider value, so it acts as the throttle target.
	/// </summary>
	public static float vSliderValue;
	public float dropSlider;
	
	public bool checkifonrunway;
	public string runway = "Runway";
	
	public float gravity = 150;
	
	public bool allowTakeoff;
	
	public float grav;
	
	public bool getclimbrate;
	
	public GUIStyle style;
	
	public bool checktouchaudio;
	
	// Use this for initialization
	public virtual void  Awake (){
		checktouchaudio = false;
		speed = 0;
		vSliderValue = 0;
	}
	
	
	public virtual void  OnGUI (){
		if(!gotoGUI){
			GUI.Label (new Rect (10,10,100,20), "QUIT");
			GUI.skin.verticalSliderThumb = style;
			vSliderValue = GUI.VerticalSlider (new Rect (15,Screen.height - 340,200,150),vSliderValue,6.0f, 0.0f);
			}
			
			
		
	}
	/// <summary>
	/// Set on runway contact and cleared when speed passes 4 or contact ends; while set, only the
	/// ground block in Update runs.
	/// </summary>
	private bool touchedrunway;
	private bool gotoGUI;
	public virtual void  OnCollisionEnter ( Collision collision  ){
		
		if (collision.gameObject.name == runway){
			if(checktouchaudio)AudioSource.PlayClipAtPoint(touchdown, transform.position);
			displaybrake = true;
			checkifonrunway=true;
			
			touchedrunway = true;
		}
		
		
		if(collision.gameObject.name == terrainname){
			gotoGUI = true;
			Instantiate(explosion, spawnpoint.transform.position, transform.rotation);
				Instantiate(pieces, spawnpoint.transform.position, transform.rotation);
				
			AudioSource.PlayClipAtPoint(explosionsound, transform.position,1);
			// Detaching the camera from this transform means it is no longer destroyed along with
			// this hierarchy.
			transform.Find("Main Camera").parent = null;
				
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}	
		if(collision.gameObject.name == watername){
			gotoGUI = true;
			Instantiate(explosionwater, spawnpoint.transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(explosionsound, transform.position,1);
			transform.Find("Main Camera").parent = null;
				
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
		
	}
	
	
	
	
	public virtual void  OnCollisionExit ( Collision collision  ){
		if (collision.gameObject.name == runway){
			rigidbody.drag = 60;
			checkifonrunway = false;
			displaybrake = false;
			touchedrunway = false;
			checktouchaudio = true;
		}
	}	
	
	
	public float fanrotation;
	public virtual void  FixedUpdate (){
		// Lerp clamps t to 1, so Mathf.Lerp(0, speed, 20) equals speed: at speed 3, a relative
		// upward force of 3 is applied each physics step.
		rigidbody.AddRelativeForce (0,Mathf.Lerp(0,speed,20),0);	
		
	}
	
	
	public virtual void  Update (){
		// Moves speed/30 units along local z each frame, which is 0.1 at speed 3.
		transform.Translate (0,0, speed /30);
		
		// Takeoff gate: above speed 4 on the runway, allowTakeoff latches true and clearing
		// touchedrunway moves control to the airborne block.
		if (speed >4 && checkifonrunway) {
			allowTakeoff = true;
			touchedrunway = false;
		}
		
		// Closes 0.1*deltaTime of the gap to the slider each frame, about 0.17% at 60 fps, so
		// throttle changes take many seconds.
		speed = Mathf.Lerp (speed,vSliderValue,Time.deltaTime*.1f);
		
		audio.pitch = speed/10;
		
		
		// At speed 1 the plane sinks 4.2 units per second. The grav > -0.12 check stops sinking
		// once speed reaches about 1.745 (10.12/5.8); just below that, grav is slightly negative
		// and the plane rises a little.
		grav = 10-(speed*5.8f);
			
		if(grav > -.12f && speed <= 3.5f && !checkifonrunway)transform.Translate (Vector3.down * Time.deltaTime * grav);
		
		
			airplaneangley = transform.eulerAngles.y;
			
		
		rotationx = transform.eulerAngles.x;
		
		rotationy = transform.eulerAngles.y;

		rotationz = transform.eulerAngles.z;
		
		
		positionx = transform.position.x;
		positiony = transform.position.y;
		positionz = transform.position.z;
		
		
		//Rotates and LeveL
		
		
		if(touchedrunway == true){
			if(rotateTouchPad.position.y < 0)transform.Rotate (0,-speed*Time.deltaTime*1.2f,0);
			if(rotateTouchPad.position.y > 0)transform.Rotate (0,speed*Time.deltaTime*1.2f,0);
			
			// After these axes are zeroed, the roll code below sees x == 0, so on the ground it
			// only decays rightleftsoft and levels the wings.
			moveTouchPad.position.x = 0;
			rotateTouchPad.position.x = 0;
			
			
			moveTouchPad.position.y = 0;
		
			
				
				
		
		if (speed >0)transform.Rotate (0, Time.deltaTime * 18 * rightleftsoft,0,Space.Self);
		if (speed >0)transform.Rotate (0, 0,Time.deltaTime *18 * (1-rightleftsoftabs-diveblocker)*rotateTouchPad.position.x*-1);
		
		
		// With roll z between 0 and 90 and the stick at x < 0, the factor is -z*0.022, so 30 gives
		// -0.66. Above 270 with x > 0, it uses 7.92 = 360*0.022, so 330 gives 0.66.
		if(rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90) rightleftsoft = (rotationz*2.2f/100)*-1;
		if(rotateTouchPad.position.x > 0 && rotationz > 270) rightleftsoft = (7.92f-(rotationz*2.2f/100));
		
		
		// While the stick is centred, the factor loses 0.4*deltaTime of itself each frame. It is
		// then clamped to [-1, 1] and snaps to 0 inside ±0.01.
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0) rightleftsoft -= (0.4f * Time.deltaTime)*(rightleftsoft);
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0) rightleftsoft += (0.4f * Time.deltaTime)*(-rightleftsoft);
		
		
		if(rightleftsoft > 1)rightleftsoft = 1;
		if(rightleftsoft < -1) rightleftsoft = -1;
		
		if(rightleftsoft < .01f && rightleftsoft > -.01f)rightleftsoft = 0;
		
		
		rightleftsoftabs = Mathf.Abs (rightleftsoft);
		
		
		
		if(rotationx < 90)divesalto = (rotationx/ 10);
		if(rotationx > 90)divesalto = (rotationx/ 10)*-1;
		
		// eulerAngles.x lies between 0 and 360, and only readings below 90 add a blocker. At x =
		// 20 it is 0.1, which cuts the roll input gain above from 1 - |rightleftsoft| to that
		// minus 0.1.
		if(rotationx < 90) diveblocker = (rotationx/200);
		else diveblocker =0;
		
			
			if(rotationz < 180 && rotateTouchPad.position.x > 0)transform.Rotate (0, 0, rightleftsoft*Time.deltaTime*18);
			if(rotationz > 180 && rotateTouchPad.position.x < 0)transform.Rotate (0, 0, rightleftsoft*Time.deltaTime*18);
			
			// Levelling while centred: roll below 135 turns back toward 0 and roll above 225
			// toward 360. It is scaled by |rightleftsoft|, so it fades as that factor decays, and
			// angles from 135 to 225 are left alone.
			if(rotateTouchPad.position.x == 0){
			if(rotationz < 135) transform.Rotate (0, 0, rightleftsoftabs*Time.deltaTime*-18);
			if(rotationz > 225) transform.Rotate (0, 0, rightleftsoftabs*Time.deltaTime*18);
			}
			
					
		}
		// Airborne: the move pad's y pitches the plane at 20 degrees per second per unit, and the
		// ground bank logic repeats with larger gains of 40 and 23.
		if(allowTakeoff && !touchedrunway){
			if(moveTouchPad.position.y <= 0)transform.Rotate (moveTouchPad.position.y*Time.deltaTime*20,0,0);
			if(moveTouchPad.position.y > 0)transform.Rotate (moveTouchPad.position.y*Time.deltaTime*20,0,0);
			
		if (speed >0)transform.Rotate (0, Time.deltaTime * 40 * rightleftsoft,0,Space.Self);
		if (speed >0)transform.Rotate (0, 0,Time.deltaTime *40 * (1-rightleftsoftabs-diveblocker)*rotateTouchPad.position.x*-1);
		
		if(rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90) rightleftsoft = (rotationz*2.2f/100)*-1;
		if(rotateTouchPad.position.x > 0 && rotationz > 270) rightleftsoft = (7.92f-(rotationz*2.2f/100));
		
		
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0) rightleftsoft -= (0.4f * Time.deltaTime)*(rightleftsoft);
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0) rightleftsoft += (0.4f * Time.deltaTime)*(-rightleftsoft);
		
		
		if(rightleftsoft > 1)rightleftsoft = 1;
		if(rightleftsoft < -1) rightleftsoft = -1;
		
		if(rightleftsoft < .01f && rightleftsoft > -.01f)rightleftsoft = 0;
		
		
		rightleftsoftabs = Mathf.Abs (rightleftsoft);
		
		
		
		if(rotationx < 90)divesalto = (rotationx/ 10);
		if(rotationx > 90)divesalto = (rotationx/ 10)*-1;
		
		if(rotationx < 90) diveblocker = (rotationx/200);
		else diveblocker =0;
		
			
			if(rotationz < 180 && rotateTouchPad.position.x > 0)transform.Rotate (0, 0, rightleftsoft*Time.deltaTime*40);
			if(rotationz > 180 && rotateTouchPad.position.x < 0)transform.Rotate (0, 0, rightleftsoft*Time.deltaTime*40);
		
		if(rotateTouchPad.position.x == 0){
		if(rotationz < 135) transform.Rotate (0, 0, rightleftsoftabs*Time.deltaTime*-23);
		if(rotationz > 225) transform.Rotate (0, 0, rightleftsoftabs*Time.deltaTime*23);
		}
			
					
		}
		
	}
	
}
