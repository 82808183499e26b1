using UnityEngine;

[System.Serializable]
public class HUD : MonoBehaviour {
	
	//
	// The HUD script is how the program displays the player's instruments
	// It also allows the player to change the function of the HUD
	//

	public bool enableHeadsUpDisplay;
	
	private float speedGUI;
	private float headingGUI;
	private float attitudeGUI;
	private float bankGUI;
	
	//
	// Initialize Speed, Heading, Attitude, and Bank.
	//
	
	public float updateInterval = 0.5f;//Updates the FPS 2 times per second
	
	private float accum = 0.0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
		
	void OnGUI () {
		
		if ( GUI.Button ( new Rect ( 10, 150, 150, 20 ), "Toggle Hud" ) ) {
		//
		// Check to see if HUD has been toggled, and turn it on or off.
		//
		
			if ( enableHeadsUpDisplay == false )
				enableHeadsUpDisplay = true;
			else
				enableHeadsUpDisplay = false;
		}

		// Mean of the per-frame rate samples since the last reset; samples of 60 and 30 show
		// 45.00, and no samples yet show 0.00.
		GUI.Label ( new Rect ( 10, 170, 150, 20 ), "FPS - " + ( frames > 0 ? accum / frames : 0 ).ToString ( "f2" ) );
		
		//
		// Updates the FPS counter every 0.5 seconds
		//
		
		if ( enableHeadsUpDisplay ) {
		
		speedGUI = FlightSim.trueSpeed - FlightSim.trueDrag + FlightSim.afterburnerConst;
		
		//
		// Updates the speed variable with trueSpeed variable from the Flight Simulator script
		//

		headingGUI = FlightSim.heading;
		attitudeGUI = FlightSim.attitude;
		bankGUI = FlightSim.bank;

		//
		// Updates the variables Heading, Attitude, and Bank from the Flight Simulator script
		//
		
		int alt = FlightSim.altitude;
		int waypointAngle = WaypointGUI.angle2;
		
		//
		// Assigns variables to instansiate to the HUD
		//
		
		GUI.Label ( new Rect ( 10, 10, 150, 100 ), "Speed - " + (int) speedGUI );
		// Each slider result is replaced from FlightSim on the next draw, so the sliders only
		// mirror the values.
		speedGUI = GUI.HorizontalSlider ( new Rect ( 100, 20, 150, 100 ), speedGUI, 0, FlightSim.maxSpeed );
		
		GUI.Label ( new Rect ( 10, 30, 150, 100 ), "Heading - " + headingGUI );
		headingGUI = GUI.HorizontalSlider ( new Rect ( 100, 40, 150, 100 ), headingGUI, 0, 360 );
		
		GUI.Label ( new Rect ( 10, 50,  150, 100 ), "Attitude- " + attitudeGUI );
		attitudeGUI = GUI.HorizontalSlider ( new Rect ( 100, 60, 150, 100 ), attitudeGUI, -90, 90 );	
		
		GUI.Label ( new Rect ( 10, 70,  150, 100 ), "Bank - " + bankGUI );
		bankGUI = GUI.HorizontalSlider ( new Rect ( 100, 80, 150, 100 ), bankGUI, -180, 180 );
		
		GUI.Label ( new Rect ( 10, 90,  150, 100 ), "Altitude - " + alt );
		
		GUI.Label ( new Rect ( 10, 110, 150, 100 ), "Distance to waypoint - " + WaypointGUI.distance2);
		
		// The ends are reversed, so positive angles sit toward the left of the bar.
		waypointAngle = (int) GUI.HorizontalSlider ( new Rect ( 10, 130, 150, 100 ), waypointAngle, 180, -180 );
		}
		
		timeleft -= Time.deltaTime;
		// Each sample is timeScale/deltaTime; at scale 1 and deltaTime 0.02 that is 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// timeleft starts at 0, so the first pass resets at once; later resets come every
		// updateInterval seconds.
		if( timeleft <= 0.0f ) {
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
