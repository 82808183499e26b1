using System;
using UnityEngine;

[Serializable]
public class OnGUITouchFix : MonoBehaviour {
	public Transform prefabBullet;
	public GUIStyle customButton;
	
	public virtual void OnGUI() {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// Shows the button in the frames the first touch begins and ends over this object's
			// GUITexture; it fires on the release that ends the touch, at this object's pose.
			if ((touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Ended)
					 && guiTexture.HitTest(touch.position)) {
				if (GUI.Button(new Rect(0, Screen.height * 0.6f - 128 / 2, 128, 128), string.Empty, customButton)) {
					Instantiate(prefabBullet, transform.position, transform.rotation);
				}
			}
		}
	}
}
