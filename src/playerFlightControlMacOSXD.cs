/*
 * Moves one of two players sideways and forward with their own input axes, keeps x inside the left
 * and right borders, and pushes rigidbodies it touches. Each frame, a branch picked by isPlayer2
 * does the sideways move, widens the limits in the level-select scenes, clamps position.x to the
 * borders, and then moves forward by three parts: input, constant cruise and slowDownSpeed.
 */
using UnityEngine;
public class playerFlightControlMacOSXD : MonoBehaviour {
	public bool isPlayer2;
	public float speed;
	public int forwardSpeed;
	public int leftBorder;
	public int rightBorder;
	public float power;
	public float slowDownSpeed;
	public Vector3 dir;

	public playerFlightControlMacOSXD ()
	{
		this.speed = 80.0f;
		this.forwardSpeed = 30;
		this.leftBorder = -12;
		this.rightBorder = 100;
		this.power = 4.0f;
		this.dir = Vector3.zero;
	}

	public virtual void Update ()
	{
		if (!this.isPlayer2) {
			float horizMove = Input.GetAxis("Horizontal") * Time.deltaTime * this.speed;
			// Stores the negated accelerometer y in the public dir each frame. Movement here does
			// not read it.
			this.dir.x = -Input.acceleration.y;
			this.transform.Translate(horizMove, 0, 0);
			// These checks come after the sideways move but before the clamp, so the wider limits
			// apply in the same frame. The new values are kept for as long as this component
			// exists.
			if (Application.loadedLevelName == "levelSelect" || Application.loadedLevelName == "levelSelectDemo") {
				this.leftBorder = -55;
				this.rightBorder = 150;
				this.speed = 100;
				this.slowDownSpeed = 0;
			}
			// Translate works in local space, but the clamp checks world x. Example: x = -20
			// against a left border of -12 snaps to -12.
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
			// With the vertical axis at -1, input cancels the cruise of forwardSpeed (30), so only
			// slowDownMove is left. At 0, the object moves 30 units per second.
			float vertMove = Input.GetAxis("Vertical") * Time.deltaTime * this.forwardSpeed;
			this.transform.Translate(0, 0, vertMove);
			float forwardMove = Time.deltaTime * this.forwardSpeed;
			this.transform.Translate(0, 0, forwardMove);
			float slowDownMove = Time.deltaTime * this.slowDownSpeed;
			this.transform.Translate(0, 0, slowDownMove);
		}
		// This second-player branch mirrors the first with the "2" axes. Unlike the first, only
		// the scene named levelSelect widens its limits.
		if (this.isPlayer2) {
			float horizMove = Input.GetAxis("Horizontal2") * Time.deltaTime * this.speed;
			this.dir.x = -Input.acceleration.y;
			this.transform.Translate(horizMove, 0, 0);
			if (Application.loadedLevelName == "levelSelect") {
				this.leftBorder = -55;
				this.rightBorder = 150;
				this.speed = 100;
				this.slowDownSpeed = 0;
			}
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
			float vertMove = Input.GetAxis("Vertical2") * Time.deltaTime * this.forwardSpeed;
			this.transform.Translate(0, 0, vertMove);
			float forwardMove = Time.deltaTime * this.forwardSpeed;
			this.transform.Translate(0, 0, forwardMove);
			float slowDownMove = Time.deltaTime * this.slowDownSpeed;
			this.transform.Translate(0, 0, slowDownMove);
		}
	}

	public virtual void OnControllerColliderHit (ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		if (body == null || body.isKinematic) {
			return;
		}
		// Pushes non-kinematic bodies along the horizontal hit direction scaled by power, like the
		// handler in playerFlightControlMacOSXC.
		body.velocity = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z) * this.power;
	}

	public virtual void Main ()
	{
	}
}
