/*
 * Plays lean and idle animations for one of two players: arrow keys for player one and A/D for
 * player two.
 */
using UnityEngine;
public class playerTiltAggy : MonoBehaviour {
	public bool isPlayerTwo;
	public Vector3 dir;

	public playerTiltAggy ()
	{
		this.dir = Vector3.zero;
	}

	public virtual void Update ()
	{
		// The two branches differ only in their keys. When isPlayerTwo is false, A and D do
		// nothing here.
		if (!this.isPlayerTwo) {
			if (Input.GetKey("left")) {
				this.animation.CrossFade("leanLeftA");
			}
			if (Input.GetKey("right")) {
				this.animation.CrossFade("leanRightA");
			}
			if (Input.GetKeyUp("left") || Input.GetKeyUp("right")) {
				this.animation.CrossFade("idleA");
			}
		}
		if (this.isPlayerTwo) {
			if (Input.GetKey("a")) {
				this.animation.CrossFade("leanLeftA");
			}
			if (Input.GetKey("d")) {
				this.animation.CrossFade("leanRightA");
			}
			if (Input.GetKeyUp("a") || Input.GetKeyUp("d")) {
				this.animation.CrossFade("idleA");
			}
		}
	}

	/// <summary>
	/// Slows the clips when run: lean clips play at 0.3 and idle at 0.2 of normal speed. Each state
	/// name must already exist in the Animation component.
	/// </summary>
	public virtual void Main ()
	{
		this.animation["leanLeftA"].speed = 0.3f;
		this.animation["leanRightA"].speed = 0.3f;
		this.animation["idleA"].speed = 0.2f;
	}
}
