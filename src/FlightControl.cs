using UnityEngine;

[System.Serializable]
public class FlightControl : MonoBehaviour {

	//
	// This is the most important script in the simulator
	// This script has my flying phiysics in it.
	//
	
	public Transform flyer;
	public Rigidbody flyerRigidbody;
	
	//
	// We need to get the transform and rigidbody of the player.
	//
	
	public float accelerateConst;
	public float decelerateConst = 0.065f; //Used for acceleration delay
	
	public float maxSpeed = 100; //Top speed
	public float speedConst = 100; //Determines how quickly the plane accelerates
	
	public int throttleConst = 30; //Determines how the plane speeds up after boosting

	public float airbrakeConst = 30; //Determine how powerful the airbrakes are
	
	public float liftConst; //Determines how responsive the plane is when turning
	
	public float dragConst; //Enemy for lift
	public float angleOfAttack; 
	
	public float gravityConst = -9.8f; //Gravity of planet simulator is over
	
	public int levelFlightPercent; //To what percent the plane will pitch down
	public float maxDiveForce; //How sharp the noseDive will grab
	public float noseDiveConst; //How quickly the player responds to grabing a sharp dive
	
	public float minSmooth; //Like minimum deadzone for joystick or keyBoard
	public float maxSmooth;
	public float maxControlSpeedPercent = 75; //To what percent of maxSpeed controls will be at 'hameostis setting'
	public float minControlSpeedPercent = 25;
	
	public bool lockedConst; //Locks in cursor for camera
	
	public int rotationConst = 120; //Determines responsiveness of camera
	
	public int pitchConst = 50; //Determines responsiveness of pitch
	public int rollConst = 50; //Determines responsiveness of roll
	public int yawConst = 15; //Determines responsiveness of yaw
	
	public float pitchDelta = 1.05f; //Allows for easier fine tuning of pitch
	public float rollDelta = 1.05f; //...roll
	public float yawDelta = 1.05f; //...yaw
	
	private float trueSmooth; //Will contain the value of all smoothing
	private float smoothRotation; //What the smooth value will be when player gives inputs
	
	//
	// Transform variables
	//
	
	private float truePitch;
	private float trueRoll;
	private float trueYaw;
	
	//
	// Accelration/Decceleration simulation variables
	//
	
	private float thrust;
	private float trueThrust;
	private float trueDrag;
	
	//
	// Noseing downward simulation variables
	//
	
	private float nosePitch;
	
	private float attitude;
	
	void Start() {
		// Starting just above minSmooth lets the Lerp below run instead of the nudge branch.
		smoothRotation = minSmooth + 0.01f;
		
		if(lockedConst == true) {
			pitchConst = rotationConst;
			rollConst = rotationConst;
			yawConst = rotationConst;
			Screen.showCursor = false;
		}
	}
	

	void Update () {
		
		// A level nose gives 0, straight up 90, straight down -90.
		attitude = -(Vector3.Angle(Vector3.up, flyer.forward) - 90);
		
		float pitchDiv = attitude - angleOfAttack;
		float pitch = -Input.GetAxis("Pitch") * pitchConst;//grabs mouse or joystick movement
		float roll = Input.GetAxis("Roll") * rollConst;
		float yaw = -Input.GetAxis("Yaw") * yawConst;
			
		pitch *= pitchDelta * Time.deltaTime; //stabilizes controls over framerate		
		roll *= -rollDelta * Time.deltaTime;
		yaw *= yawDelta * Time.deltaTime;
		
		
		// smoothRotation only follows trueThrust strictly between the bounds; at a bound only the
		// nudges below move it.
		if(!(smoothRotation <= minSmooth) && !(smoothRotation >= maxSmooth)) {
			smoothRotation = Mathf.Lerp(smoothRotation, trueThrust, Time.deltaTime);
		}
		
		
		if(smoothRotation <= minSmooth) {
			smoothRotation += 0.01f;
		}
		
		
		// With maxSpeed 100 and 75 percent it steps down only while the speed is under 75;
		// otherwise it stays at the bound.
		if(smoothRotation >= maxSmooth && trueThrust * speedConst < maxSpeed * (maxControlSpeedPercent/100)) {
			smoothRotation -= 0.1f;
		}

		//Interpolate smoothing, use result to use smooth controls
		
		trueSmooth = Mathf.Lerp(trueSmooth, smoothRotation, 5 * Time.deltaTime);
		
		truePitch = Mathf.Lerp(truePitch, pitch, trueSmooth * Time.deltaTime);
		trueRoll = Mathf.Lerp(trueRoll, roll, trueSmooth * Time.deltaTime);
		trueYaw = Mathf.Lerp(trueYaw, yaw, trueSmooth * Time.deltaTime);
		
		//Controls Acceleration/Decceleration
		
		float tempThrust = (-Input.GetAxis("Throttle") + 1)/2 * maxSpeed; //We need to convert throttle to work in this script
		
		if(tempThrust/speedConst >= trueThrust) {
			
			//incase for speeding up
			
			trueThrust = Mathf.SmoothStep(trueThrust, (tempThrust/speedConst), accelerateConst * Time.deltaTime);
		}
		
		if(tempThrust/speedConst < trueThrust) {
			
			//incase for slowing down
			
			trueThrust = Mathf.Lerp(trueThrust, (tempThrust/speedConst), decelerateConst * Time.deltaTime);
		}
		
		// Drag grows with the square of thrust: liftConst 2 and trueThrust 0.5 give 0.5.
		rigidbody.drag = liftConst * (trueThrust * trueThrust);

		//Otherwise known as the leveling out script
		
		if(trueThrust * speedConst <= maxSpeed * levelFlightPercent / 100) {
			// Reached while the speed is at most levelFlightPercent of maxSpeed, e.g. 50 of 100.
			nosePitch = Mathf.Lerp(nosePitch, maxDiveForce, noseDiveConst * Time.deltaTime);
		}
		
		else {
			nosePitch = Mathf.Lerp(nosePitch, 0, 2 * noseDiveConst * Time.deltaTime);
		}
		
		Debug.Log(pitchDiv);
		
		//Hands the readouts to the HUD, speed and drag back on the 0..maxSpeed scale
		
		FlightSim.trueSpeed = trueThrust * speedConst;
		FlightSim.trueDrag = trueDrag * speedConst;
		FlightSim.attitude = attitude;
		FlightSim.maxSpeed = maxSpeed;
		Vector3 flyerAngles = flyer.eulerAngles;
		FlightSim.heading = flyerAngles.y;
		FlightSim.bank = flyerAngles.z > 180 ? flyerAngles.z - 360 : flyerAngles.z;
		FlightSim.altitude = (int)flyer.position.y;
		
	}
	
	void FixedUpdate () {
	
		//final position, rotation changes
	
		if(Input.GetButton("Airbrake"))
			trueDrag = Mathf.Lerp(trueThrust, 0, airbrakeConst * Time.deltaTime);
		
		// GetButtonDown is true only on the press frame, so this decay also runs while the
		// airbrake is held, after the line above restarts from trueThrust.
		if(!Input.GetButtonDown("Airbrake") && trueDrag != 0)
			trueDrag = Mathf.Lerp(trueDrag, 0, 25 * Time.deltaTime);
	
		// Moves along local z each physics step; there is no move once trueThrust exceeds
		// maxSpeed.
		if(trueThrust <= maxSpeed)
			transform.Translate(0, 0, trueThrust - trueDrag);
	
		// With gravityConst -9.8 the upward force is drag plus 9.8.
		flyerRigidbody.AddForce(0, rigidbody.drag - gravityConst, 0);
	
		transform.Rotate(truePitch, -trueYaw, trueRoll);
	
	}
}
