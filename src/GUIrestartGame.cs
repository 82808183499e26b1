/*
 * Draws a Start over button near the top-right corner that reloads scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIrestartGame : MonoBehaviour {
	public GUISkin mySkin;
	
	public virtual void OnGUI() {	
		GUI.skin = mySkin;
		if (GUI.Button(new Rect(Screen.width * 0.9f - 60, Screen.height * 0.05f, 120, 40), "Start over.")) {
			Application.LoadLevel(0);
		}
	}
}
