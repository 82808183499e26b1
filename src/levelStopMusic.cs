/*
 * On load, removes the two music objects found by these names so their audio stops in this scene.
 */
using UnityEngine;
public class levelStopMusic : MonoBehaviour {
	public virtual void Awake ()
	{
		GameObject levelMusic = GameObject.Find("levelMusic");
		UnityEngine.Object.Destroy(levelMusic);
		GameObject levelMusicJumpstart = GameObject.Find("levelMusicJumpstart");
		UnityEngine.Object.Destroy(levelMusicJumpstart);
	}

	public virtual void Main ()
	{
	}
}
