/*
 * On wake, in scenes with build index 2 or 5 through 16, shows camera1 for two seconds, then
 * switches to camera2 and raises the static timeToWave flag. In any other scene both cameras keep
 * the enabled state they already had.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cameraSwitch : MonoBehaviour {
    public Camera camera1;
    public Camera camera2;
	/// <summary>
	/// Static and never cleared in this class, so once true it stays true for later scenes.
	/// </summary>
	public static bool timeToWave = false;
	
    public virtual IEnumerator SwitchMouseCam() {
        if (Application.loadedLevel == 2 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16){
	        camera1.enabled = true;
	        camera2.enabled = false;
            yield return new WaitForSeconds(2);
	        camera1.enabled = false;
	        camera2.enabled = true;
			timeToWave = true;
		}
    }
    
	public virtual void Awake() {
        // Run as a coroutine so the two-second pause does not block Awake.
        StartCoroutine(SwitchMouseCam());
    }
    
    public virtual void Main() {
    }
}
