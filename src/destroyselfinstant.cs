/*
 * When a trigger is entered, waits, then removes this object and spawns the explosion prefab where
 * it stood.
 */
using UnityEngine;
using System.Collections;
public class destroyselfinstant : MonoBehaviour {
	public Transform explosion;
	public int timeVanish;

	public destroyselfinstant ()
	{
		this.timeVanish = 10;
	}

	public virtual IEnumerator OnTriggerEnter ()
	{
		// Each trigger entry starts a separate wait of timeVanish seconds, which is 10 by default.
		yield return new WaitForSeconds(this.timeVanish);
		// Destroy is deferred until the end of the frame, so the transform can still be read by
		// the next line.
		UnityEngine.Object.Destroy(this.gameObject);
		UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
	}

	public virtual void Main ()
	{
	}
}
