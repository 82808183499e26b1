/*
 * Shows a serial entry box until a serial is accepted. Acceptance is recorded in the static
 * showPlayButton, which the menu and play-button scripts read, and in the isLegit preference, so
 * it lasts across runs.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIpasswordA : MonoBehaviour {
	public string passwordToEdit = string.Empty;
	private int isLegit = 1;
	public static bool showPlayButton;
	public GUISkin mySkin;
	
	public virtual void Start() {
		// A missing key reads as 0, so a first run starts with the button hidden.
		if (PlayerPrefs.GetInt("isLegit") == 0) showPlayButton = false;
		if (PlayerPrefs.GetInt("isLegit") == 1) showPlayButton = true;
	}
	
	public virtual void OnGUI() {		
		if (PlayerPrefs.GetInt("isLegit") == 0 && demoIsOrIsnt.isDemo == false){
		GUI.skin = mySkin;
		GUI.Box(new Rect(Screen.width / 2 - 350, 0, 700, 200), "Enter Serial");
		GUI.Label (new Rect (Screen.width / 2 - 320, 30, 640, 30), "Click in the box below to enter your serial (only done once).");
		// Masks input with * and caps it at 25 characters.
		passwordToEdit = GUI.PasswordField(new Rect(Screen.width / 2 - 100, 60, 200, 20), passwordToEdit, "*"[0], 25);
		GUI.Label (new Rect (Screen.width / 2 - 320, 90, 640, 30), "The serial number is case sensitive.");
		GUI.Label (new Rect (Screen.width / 2 - 320, 120, 640, 30), "(Press the ESC button for the volume/exit menu.)");
		GUI.Label (new Rect (Screen.width / 2 - 320, 150, 640, 30), "After serial entry, a play button will appear below. Have fun!");
		}
		// Runs on every GUI event, whether or not the box is shown, comparing the typed text
		// case-sensitively against fixed values.
		if (passwordToEdit == "<SERIAL_1>" || passwordToEdit == "<SERIAL_2>" || passwordToEdit == "<SERIAL_3>" || passwordToEdit == "<SERIAL_4>"){
			PlayerPrefs.SetInt("isLegit", 1);
			showPlayButton = true;
		}
	}
}
