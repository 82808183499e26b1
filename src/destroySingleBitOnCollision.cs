using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
public class destroySingleBitOnCollision : MonoBehaviour {
	public int timeVanish;

	public destroySingleBitOnCollision ()
	{
		this.timeVanish = 5;
	}

	/// <summary>
	/// Runs as a coroutine, so the object stays for timeVanish seconds after its first contact
	/// before it is removed.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter (Collision collision)
	{
		yield return new WaitForSeconds((float) this.timeVanish);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main ()
	{
	}
}
