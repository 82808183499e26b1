/*
 * When the scene starts, loops and plays this object's audio unless an object named levelMusic
 * exists.
 */
using UnityEngine;

[System.Serializable]
public class audioRestartAftrLvlPlay : MonoBehaviour {
	public virtual void Start() {
		// GameObject.Find sees only active objects, so an inactive levelMusic does not stop
		// playback.
		if (GameObject.Find("levelMusic") == null) {
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().Play(); 
		}
	}

    public virtual void Main() {
    }
}
