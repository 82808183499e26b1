using System;
using UnityEngine;

[Serializable]
public class OnGUITouchFix : MonoBehaviour {
	public Transform prefabBullet;
	public GUIStyle customButton;
	
	public virtual void OnGUI() {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// Fires only on the frame the first touch begins over this object's GUITexture. The
			// button must also register a click, and the bullet spawns at this object's pose.
			if ((touch.phase == TouchPhase.Began)
					 && (guiTexture as GUIElement).HitTest(touch.position)) {
				if (GUI.Button(new Rect(0, Screen.height * 0.6f - 128 / 2, 128, 128), string.Empty, customButton)) {
					object bullet = Instantiate(prefabBullet, transform.position, transform.rotation);
				}
			}
		}
	}
}
