/*
 * Cross-fades to lean or idle animations from the arrow keys or A/D.
 */
using UnityEngine;
public class playerTilt : MonoBehaviour {
	public Vector3 dir;

	public playerTilt ()
	{
		this.dir = Vector3.zero;
	}

	public virtual void Update ()
	{
		if (Input.GetKey("left") || Input.GetKey("a")) {
			this.animation.CrossFade("leanLeft");
		}
		// If left and right are both held, the right lean is requested last and wins that frame.
		if (Input.GetKey("right") || Input.GetKey("d")) {
			this.animation.CrossFade("leanRight");
		}
		// Releasing any steering key fades to idle, but if another key is still held, the next
		// frame leans again.
		if (Input.GetKeyUp("left") || Input.GetKeyUp("a") || Input.GetKeyUp("right") || Input.GetKeyUp("d")) {
			this.animation.CrossFade("idle");
		}
	}

	public virtual void Main ()
	{
	}
}
