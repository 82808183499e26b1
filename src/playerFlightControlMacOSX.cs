/*
 * Moves the object sideways from the horizontal axis and pushes it slowly forward each frame.
 */
using UnityEngine;
public class playerFlightControlMacOSX : MonoBehaviour {
	public float speed;
	public float forwardSpeed;
	public float power;

	public playerFlightControlMacOSX ()
	{
		this.speed = 5.0f;
		this.forwardSpeed = 0.1f;
		this.power = 4.0f;
	}

	public virtual void Update ()
	{
		// Scaling by deltaTime makes the speed frame-independent: with the axis at 1 and at 60
		// fps, the object moves about 5/60 ≈ 0.083 units per frame.
		float horizMove = Input.GetAxis("Horizontal") * Time.deltaTime * this.speed;
		this.transform.Translate(horizMove, 0, 0);
		float forwardMove = Time.deltaTime * this.forwardSpeed;
		this.transform.Translate(0, 0, forwardMove);
	}

	public virtual void Main ()
	{
	}
}
