using System;
using UnityEngine;

[Serializable]
public class LookAtPlayer : MonoBehaviour {
	public Transform target;
	
	/// <summary>
	/// Turns the forward axis toward target every frame.
	/// </summary>
	public virtual void Update() {
		transform.LookAt(target);
	}

	/// <summary>
	/// Runs once when the script loads, tilting the object -90 degrees about its local x axis.
	/// </summary>
	public virtual void Main() {
		transform.Rotate(-90, 0, 0);
	}
}
