/*
 * Empty component whose Update does nothing each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUImenuOptions : MonoBehaviour {
	public virtual void Update() {
	}
}
