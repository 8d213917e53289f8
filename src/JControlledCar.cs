/*
 * Drives a wheel-collider car from touch flags, an on-screen wheel angle and the keyboard axis,
 * and moves between the level, fail and complete scenes. Each FixedUpdate reads input, picks a
 * gear from wheel rpm, sets motor torque, drag and steering, then publishes the driver pose, level
 * number and timer through static fields that outlive the scene. Collisions set the fail or
 * complete flags. A fail loads its scene at once, while completion is acted on in the next
 * FixedUpdate. Awake sizes the pause textures to the screen, and OnGUI draws a button that cycles
 * the camera view.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : MonoBehaviour {

public WheelCollider frontleft, frontright, rearleft, rearright;
public float speed;
/// <summary>
/// Indexed by currentgear. Engine rpm is wheel rpm times the selected ratio and torque is divided
/// by it, so every entry must be non-zero and currentgear must stay in range.
/// </summary>
public float[] gearratio; 
public int currentgear;
float engrpm;
public Transform com;

bool isaccelarate;
bool isbrake;
float steeringangle;
bool isreverse;
bool levelfail;

bool levelcomplete;

string Gearvalue;
GameObject driver;
/// <summary>
/// Static, so the driver's pose can be read without a reference to this car; rewritten every
/// physics step.
/// </summary>
public static  Vector3 drivepos;
public static Quaternion driverrotation;
public static float timeseconds;

public static int currentlevel;
/// <summary>
/// carhit stops a later Destination touch from counting as a win after an obstacle hit.
/// </summary>
public static bool started, carhit, levelcompletes;
string  levelname;

GUITexture pausebg;
public static bool gamepause; 
public GUIStyle pauseStyle;

GUITexture pausesymbol;
public static int camview = 1;
public Texture2D camsymbol;

float currentspeed,slipForwardFriction,slipSidewayFriction,myForwardFriction,mySidewayFriction,accel;
float normaldrag;

	float zval, xval, xdashval, ydashval;
		float buttonwidth,buttonheight,pageres = 1280f, minscreen = 480f;
	
	void xfun(float buttonwidth, float buttonheight) {
		xval = (buttonwidth / buttonheight);
	}
	
	void xdashfun(float buttonwidth, float pageres, float minscreen) {
		xdashval = (buttonwidth * minscreen) / pageres;
	}
	
	void ydashfun(float minscreen,float xdashval) {
		ydashval = (minscreen / xdashval);
	}
	
	void zfun(){
		zval = xval * ydashval;
	}
	
	/// <summary>
	/// Chains the four helpers in this order because ydashfun needs xdashval and zfun needs xval
	/// and ydashval. The results reduce to ydashval = 1280 / width and zval = 1280 / height, so
	/// dividing Screen.width by them scales the inset as if it were drawn for a 1280-wide screen: a
	/// 64 by 32 inset on a 1920-wide screen becomes 96 by 48.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
	
		void Awake(){
		// GameObject.Find returns null when no active object is named "pause", and the next access
		// would then throw, so the scene must contain it.
		pausesymbol = GameObject.Find("pause").guiTexture;
		buttoncalculations(pausesymbol.gameObject.guiTexture.pixelInset.width,pausesymbol.gameObject.guiTexture.pixelInset.height,pageres,minscreen);
		
		
		pausesymbol.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		
		pausebg = GameObject.Find("pausescreen").guiTexture;
		buttoncalculations(pausebg.gameObject.guiTexture.pixelInset.width,pausebg.gameObject.guiTexture.pixelInset.height,pageres,minscreen);		
		pausebg.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		
		// Hidden until the pause symbol is tapped in MovementControl.
		pausebg.gameObject.SetActive(false);
	}
	
	
	void Start () {
	
	// Lowers the centre of mass by 1.5 units so the body resists tipping. The scene's drag is
	// saved so the brake's raised drag can be undone each step.
	rigidbody.centerOfMass += new Vector3(0.0f, -1.5f, 0.0f);
	normaldrag = rigidbody.drag;
	// Statics outlive a scene, so each run of a level starts its state afresh.
	started = true;
	carhit = false;
	timeseconds = 0;
			
	}
	
	public float steerstrength = 30.0f;
	float engtorque = 250f;
	public float maxengrpm = 3000f;
	public float minengrpm = 1000f;
	float mass = 1000f;
	
	
	Vector3 pausePos = new Vector3(21 * 1.0f / 100, 30*1.0f /100, 1f);
	
	void FixedUpdate () {
		
		// The level's time; FixedUpdate stops while paused, so a pause does not count.
		timeseconds += Time.deltaTime;
		// Compensating for realistic acceleration/ declaration
		slipForwardFriction = 0.05F;
		slipSidewayFriction = 0.022F;
		 myForwardFriction = frontleft.forwardFriction.stiffness;
		 mySidewayFriction = frontleft.sidewaysFriction.stiffness;
		
		
		 // Pedal and reverse flags come from multitouch's static fields and the wheel angle from
		 // steering.angle, all read fresh each step.
		 isaccelarate = multitouch.accelG;
		isbrake = multitouch.deAccelG;
		
		
		 steeringangle = steering.angle;
		isreverse = multitouch.gearG;
		
		print("isaccc" + isaccelarate);
		print("isbrake" + isbrake);
		// Physics and car value declaration
		rigidbody.AddForce(Physics.gravity * 10);
		// Mean of the two front wheels' rpm times the current ratio; for example, 500 rpm in a
		// gear of ratio 4 gives 2000.
		engrpm = (frontleft.rpm + frontright.rpm) / 2 * gearratio[currentgear];
		
		//Function called for gear changes
		shiftgears();
		
			if(isaccelarate) {
				
                if (isreverse)
					{
					// accel becomes -0.1, so the torque pushes backwards. At ratio 2 each front
					// wheel gets 250 / 2 × -0.1 = -12.5, and each rear wheel gets half that.
					accel =- 0.1f;// ACCELERATION COMPENSATIONS.
					
					frontleft.motorTorque = ((engtorque / gearratio[currentgear])* accel) ;
					frontright.motorTorque = ((engtorque / gearratio[currentgear])* accel);
					rearleft.motorTorque = (engtorque / gearratio[currentgear])* accel/2;
					rearright.motorTorque = (engtorque / gearratio[currentgear])* accel/2;	
					
				}
				else {
						// Each front wheel gets engtorque / ratio × 0.25, which is 31.25 at ratio
						// 2, and each rear wheel gets half. When the accelerator is not held,
						// motorTorque is not written and keeps its last value.
						accel= 0.25f; // ACCELERATION COMPENSATIONS.
					frontleft.motorTorque = (engtorque / gearratio[currentgear])* accel;
						frontright.motorTorque = (engtorque / gearratio[currentgear])* accel;
					rearleft.motorTorque = (engtorque / gearratio[currentgear])* accel/2;
					rearright.motorTorque = (engtorque / gearratio[currentgear])* accel/2;	
				}
		
			}
		
		// The scene's drag comes back once the brake is let go.
		rigidbody.drag = normaldrag;
		// BRAKE COMPENSATIONS
		if (isbrake && accel >= 0){
					// Runs only while accel is not negative. Drag rises to 2 and accel loses a
					// tenth, so 0.25 becomes 0.225.
					print("deaccl");
	
					rigidbody.drag = 2;				
				float value = accel ;
					
					accel = accel - value / 10;
		
		}
		
		// NEUTRAL
	else if(!isbrake && !isaccelarate)
			{
					
					// With neither pedal held, the velocity is zeroed every physics step, so the
					// car stops dead instead of coasting.
					rigidbody.velocity = Vector3.zero;		
				
		}
	
		// The keyboard axis runs from -1 to 1, giving up to 30 degrees either way, added to the
		// on-screen wheel's angle.
		frontleft.steerAngle = 30 * Input.GetAxis("Horizontal") + steeringangle;
		frontright.steerAngle = 30 * Input.GetAxis("Horizontal") + steeringangle;

		// The Find runs every step. An object named Driverpositionnew must exist, or the transform
		// access throws.
		driver = GameObject.Find("Driverpositionnew");
		drivepos = driver.transform.position;
		driverrotation = transform.rotation;
		levelname = Application.loadedLevelName;
		print("levelname" + levelname);
		// Scene names are read as five characters followed by the level number, so "level12" gives
		// 12. Any other tail makes int.Parse throw.
		string truckindex = levelname.Substring(5);
		currentlevel = int.Parse(truckindex);
		print("level :: " + currentlevel);
		// Completion recorded by OnCollisionEnter takes effect here, in the step after the touch,
		// and only if no failure was recorded.
		if(levelfail == false && levelcomplete == true) {
			levelcompletes = true;
			Application.LoadLevel("levelcomplete");
		}
		
		if (Input.GetMouseButton (0)) {
        MovementControl(Input.mousePosition);
		}
		
		}


		void OnCollisionEnter(Collision col) {
			// Touching an object named exactly "obstacle" fails the level and loads the fail scene
			// straight away.
			if (col.gameObject.name == "obstacle") {
				print("Level fail");
				
                levelfail = true;
				carhit = true;
				Application.LoadLevel("levelfail");
				print("collie" + col.gameObject );
			}
			
			// carhit is static and reset in Start, so within one run a Destination contact after
			// an obstacle hit does not count.
			if (col.gameObject.name == "Destination"&& !JControlledCar.carhit) {
				
				levelcomplete = true;
			}
        }

		
		void MovementControl(Vector2 position) {
			
					// The tap pauses only after Start has set started. Setting timeScale to 0
					// stops FixedUpdate, so the level timer stops as well.
					if (pausesymbol.GetScreenRect().Contains(position)&&JControlledCar.started==true) {
			pausebg.gameObject.SetActive(true);
				Time.timeScale = 0; 
				
			}
		
		// Rim speed from radius times rpm, scaled by 6 × 60 / 1000. A radius of 0.5 at 100 rpm
		// gives 18, and backward spin gives a negative value.
		currentspeed =  (6.0f * (frontleft.radius * frontleft.rpm) * 60) / 1000;
			
		ReverseSlip();
		}
		
		
		void OnGUI () 
		
		{
			
			GUIStyle tmp = new GUIStyle ();
			tmp.padding= new RectOffset(0,0,0,0);
		if (GUI.Button (new Rect (Screen.width/16, Screen.height/16, (Screen.width/8), Screen.height/8), camsymbol, tmp)) {
			// Each press advances the view 1, 2, 3 and then wraps back to 1.
			if(camview<3)
			{
				camview++;
			}
			else {
				camview = 1;
			}
				}
				
				GUI.Label(new Rect(Screen.width/3, Screen.height/32, (Screen.width/4), (Screen.height/4)),
				string.Empty+camview.ToString());
		}
	
		
		IEnumerator wait(float sec)
			
		{
			yield return new WaitForSeconds(sec);
			
		}
		
		
		int appropriategear;
		
		/// <summary>
		/// Upshifts once engrpm reaches maxengrpm, taking the lowest index whose ratio keeps the
		/// front-left wheel's rpm under the limit. With ratios {4, 2, 1} and 1000 wheel rpm in gear
		/// 0, 4000 ≥ 3000, so index 1 (2000) is chosen. Downshifts once engrpm falls to minengrpm,
		/// scanning from the highest index for the first ratio that lifts rpm above the limit. If
		/// no ratio fits, the gear stays.
		/// </summary>
		void shiftgears()
		{
			// this function shifts the gears of the vehicle
			if (engrpm >= maxengrpm) {
				int previousgear = currentgear;
		      
				for (int i=0; i<gearratio.Length; i++) {
					if (frontleft.rpm * gearratio[i] < maxengrpm) {
						previousgear = i;
						break;
					}
				}
				currentgear = previousgear;
			}
			
			if (engrpm <= minengrpm){
				appropriategear = currentgear;
				
				for (int j = gearratio.Length - 1; j >= 0; j--) {
					if (frontleft.rpm * gearratio[j] > minengrpm) {
						appropriategear = j;
						break;
					}
				}
				currentgear = appropriategear;
			}
		}
	
	
		/// <summary>
		/// Passes the fixed slip pair while currentspeed is negative; otherwise it passes the
		/// front-left wheel's own stiffness values, which are read each step.
		/// </summary>
		void ReverseSlip() {

		if(currentspeed<0) {
			
		SetFrontSlip(slipForwardFriction,slipSidewayFriction);
			
		} else
		{
			SetFrontSlip(myForwardFriction,mySidewayFriction);
			
		}
	}
	
	void SetRearSlip(float currentForwardFriction,float currentSidewayFriction) {
		float tempForwardFriction;
		float tempSidewayFriction;
		float rearleftforward;
		float rearrightforward;
		float rearleftsideways;
		float rearrightsideways;
		
		
		tempForwardFriction = currentForwardFriction;
		tempSidewayFriction = currentSidewayFriction;
		
	   	rearleftforward = rearleft.forwardFriction.stiffness;
	  	rearrightforward = rearright.forwardFriction.stiffness;
	  	 rearleftsideways = rearleft.sidewaysFriction.stiffness;
	 	 rearrightsideways = rearright.sidewaysFriction.stiffness;
		
	
		
		rearleftforward = tempForwardFriction;
	  	rearrightforward = tempForwardFriction;	
		rearleftsideways = tempSidewayFriction;
	  	rearrightsideways = tempSidewayFriction;
 		}
	
	
	void SetFrontSlip(float currentForwardFriction,float currentSidewayFriction) {
		float tempForwardFriction;
		float tempSidewayFriction;
		float frontleftforward;
		float frontrightforward;
		float frontleftsideways;
		float frontrightsideways;
		
		
		tempForwardFriction = currentForwardFriction;
		tempSidewayFriction = currentSidewayFriction;
		
	   	frontleftforward = frontleft.forwardFriction.stiffness;
	  	frontrightforward = frontright.forwardFriction.stiffness;
	  	 frontleftsideways = frontleft.sidewaysFriction.stiffness;
	 	 frontrightsideways = frontright.sidewaysFriction.stiffness;
		
	
		
		frontleftforward = tempForwardFriction;
	  	frontrightforward = tempForwardFriction;	
		frontrightsideways = tempSidewayFriction;
	  	frontleftsideways = tempSidewayFriction;
 		}
	
}
