/*
 * Flies the object forward at a fixed speed, steers it sideways by device tilt, and clamps x
 * between two borders.
 */
using UnityEngine;
public class playerFlight_Idevice : MonoBehaviour {
	public int leftBorder;
	public int rightBorder;

	public playerFlight_Idevice ()
	{
		this.leftBorder = -12;
		this.rightBorder = 100;
	}

	public virtual void Update ()
	{
		this.transform.Translate(0, 0, 20.0f * Time.deltaTime);
		// This move is per frame and is not scaled by deltaTime, so its speed depends on frame
		// rate. Example: a tilt y of 0.5 moves -2 units every frame.
		float horizMove = Input.acceleration.y * -4;
		this.transform.Translate(horizMove, 0, 0);
		if (this.transform.position.x < this.leftBorder) {
			Vector3 position = this.transform.position;
			position.x = this.leftBorder;
			this.transform.position = position;
		}
		if (this.transform.position.x > this.rightBorder) {
			Vector3 position = this.transform.position;
			position.x = this.rightBorder;
			this.transform.position = position;
		}
		// The borders are widened after the clamp, so the level-select limits of -55 and 145 first
		// take effect on the next frame.
		if (Application.loadedLevelName == "levelSelect") {
			this.leftBorder = -55;
			this.rightBorder = 145;
		}
	}

	public virtual void Main ()
	{
	}
}
