using UnityEngine;

/// <summary>
/// The flight simulator's readouts for the HUD. FlightControl sets them each frame from the plane it
/// flies; speed and drag are on the 0 to maxSpeed scale.
/// </summary>
[System.Serializable]
public class FlightSim : MonoBehaviour {
	public static float trueSpeed;
	public static float trueDrag;
	public static float afterburnerConst; //Extra speed of a boost; nothing boosts, so it stays 0
	public static float heading; //0 to 360
	public static float attitude; //-90 to 90
	public static float bank; //-180 to 180
	public static float maxSpeed;
	public static int altitude;
}
