/*
 * Loads a scene when an object tagged Player collides with this one.
 */
using System;
using UnityEngine;

[Serializable]
public class OnCollideLoadLevel : MonoBehaviour {
	public object loadThisLevel;
	
	public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Player") {
			// A string loads the scene with that name; any other value is converted to an int and
			// used as a build index.
			if (loadThisLevel is string) Application.LoadLevel((string)loadThisLevel);
			else Application.LoadLevel(Convert.ToInt32(loadThisLevel));
		}
	}
}
