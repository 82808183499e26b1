/*
 * Fires a rigidbody projectile forward on each Fire1 press and removes it one second later.
 */
using UnityEngine;
public class launchFireBall : MonoBehaviour {
	public Rigidbody projectile;

	public virtual void Update ()
	{
		if (Input.GetButtonDown("Fire1")) {
			Rigidbody clonedProjectile = (Rigidbody)UnityEngine.Object.Instantiate(this.projectile, this.transform.position, this.transform.rotation);
			// The removal is only scheduled, with a one-second delay, so the clone can still have
			// its velocity set below and lives long enough to cover about 100 units.
			UnityEngine.Object.Destroy(clonedProjectile.gameObject, 1.0f);
			// TransformDirection turns local forward into world space, so the shot follows the
			// launcher's facing at 100 units per second.
			clonedProjectile.velocity = this.transform.TransformDirection(Vector3.forward * 100.0f);
		}
	}

	public virtual void Main ()
	{
	}
}
