/*
 * Drives a CharacterController with axis input, jumping and gravity, and pushes any non-kinematic
 * rigidbodies it runs into.
 */
using UnityEngine;
public class playerFlightControlMacOSXC : MonoBehaviour {
	public float speed;
	public float jumpSpeed;
	public float gravity;
	private Vector3 moveDirection;
	public float power;

	public playerFlightControlMacOSXC ()
	{
		this.speed = 6.0f;
		this.jumpSpeed = 8.0f;
		this.gravity = 20.0f;
		this.moveDirection = Vector3.zero;
		this.power = 4.0f;
	}

	public virtual void FixedUpdate ()
	{
		CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
		// Input is read only while grounded. In the air, moveDirection keeps its last horizontal
		// value and only y changes.
		if (controller.isGrounded) {
			this.moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			this.moveDirection = this.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
			if (Input.GetButton("Jump")) {
				this.moveDirection.y = this.jumpSpeed;
			}
		}
		// Gravity applies every step. Example: a jump of 8 with a 0.02 s step loses 0.4 per step
		// and stops rising after about 20 steps.
		this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime;
		controller.Move(this.moveDirection * Time.deltaTime);
	}

	public virtual void OnControllerColliderHit (ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		// Bodies that are missing or kinematic are left alone.
		if (body == null || body.isKinematic) {
			return;
		}
		// Only the horizontal part of the hit direction is used, scaled by power, so pushed bodies
		// are not thrown upward.
		body.velocity = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z) * this.power;
	}

	public virtual void Main ()
	{
	}
}
