/*
 * Turns off running in the background once, as the object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIstopGameWhenMinimized : MonoBehaviour {
	public virtual void Awake() {
		Application.runInBackground = false;
	}
}
