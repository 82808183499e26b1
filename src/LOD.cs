/*
 * Each frame, shows the high-detail object when near the main camera and the low-detail one when
 * far.
 */
using System;
using UnityEngine;

[Serializable]
public class LOD : MonoBehaviour {
	public GameObject HighRes;
	public GameObject LowRes;
	public float distance1;
	
	public virtual void Start() {
		HighRes.SetActiveRecursively(true);
		LowRes.SetActiveRecursively(false);
	}
	
	public virtual void Update() {
		Vector3 campos = Camera.main.transform.position;
		// distance1 is compared with the squared distance, so switching at 10 units needs
		// distance1 set to 100.
		float distance = (transform.position - campos).sqrMagnitude;
		if (distance > distance1) {
			HighRes.SetActiveRecursively(false);
			LowRes.SetActiveRecursively(true);
		}
		else {
			HighRes.SetActiveRecursively(true);
			LowRes.SetActiveRecursively(false);
		}
	}
}
