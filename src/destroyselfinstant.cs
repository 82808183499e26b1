using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
public class destroyselfinstant : MonoBehaviour {
	public Transform explosion;
	public int timeVanish;

	public destroyselfinstant ()
	{
		this.timeVanish = 10;
	}

	public virtual IEnumerator OnTriggerEnter ()
	{
		yield return new WaitForSeconds((float) this.timeVanish);
		UnityEngine.Object.Destroy(this.gameObject);
		// Destroy takes effect at the end of the frame, so the explosion below is still spawned at
		// this object's last position.
		Transform theClonedExplosion = null;
		theClonedExplosion = (Transform)((object)UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation));
	}

	public virtual void Main ()
	{
	}
}
