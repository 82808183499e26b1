/*
 * Draws a Play button that loads scene 1 once the serial flag is set, and turns off background
 * running whenever the application is paused or resumed.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIplayFirstPasswordA : MonoBehaviour {
	public GUISkin mySkin;
	
	public virtual void OnGUI() {
		bool runInBrowser = true;
		GUI.skin = mySkin;
		if (GUIpasswordA.showPlayButton == runInBrowser) {
			if (GUI.Button(new Rect(Screen.width / 2 - 100 / 2, (Screen.height / 2 - 20) * 1.5f, 100, 50), "Play")) {
				Application.LoadLevel(1);
			}
		}
	}

	public virtual void OnApplicationPause(bool pause) {
		AudioListener.pause = false;
		Application.runInBackground = false;
	}
}
