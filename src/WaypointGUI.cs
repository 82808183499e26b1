/*
 * Publishes the distance and a signed angle to the waypoint each frame, through static fields the
 * HUD reads.
 */
using UnityEngine;

[System.Serializable]
public class WaypointGUI : MonoBehaviour {

	public Transform waypoint;
	public static int distance2;
	public static int angle2;
	
	private Vector3 heading;
	private float dirNum;
	
	void Update() {
	
		if(waypoint != null) {
			heading = waypoint.position - transform.position;
			dirNum = AngleDir(transform.forward, heading, transform.up);
			distance2 = (int)Vector3.Distance(transform.position, waypoint.position);
			
			angle2 = (int)Vector3.Angle(waypoint.position - transform.position, transform.forward);
			
			// Vector3.Angle gives 0 to 180, so a target 30 degrees off stays 30 when AngleDir
			// returns -1 and becomes -30 when it returns 1.
			if(dirNum <= 0) {
				angle2 *= 1;
			}
			else {
				angle2 *= -1;
			}
			
		}
	}
	
	
	public float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up) {
	
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		float dir = Vector3.Dot(perp, up);
		
		if(dir < 0.0f)
			return -1.0f;
		else
			return 1.0f;
		
	}
}
