/*
 * Drives this object's music from the static isMusicPlay flag that audioStopStart sets. On wake it
 * starts looping playback when the flag is true and stops it otherwise. Each frame it stops
 * playback while the flag is false, and it replays once when restartMusicFromTut is raised.
 */
using UnityEngine;

[System.Serializable]
public class audioStartStopMusic : MonoBehaviour {
    public AudioClip startMusic;
    /// <summary>
    /// Static, so one value is shared by every instance and kept across scene loads; it starts
    /// true.
    /// </summary>
    public static bool isMusicPlay = true;
		
    public virtual void Awake() {
		
        if (isMusicPlay) {
						GetComponent<AudioSource>().Play();
						GetComponent<AudioSource>().loop = true;
						print("trueOrFalseI'mPlayingMainMenuMusic"+isMusicPlay);
        }
        if (!isMusicPlay) {
				GetComponent<AudioSource>().Stop(); GetComponent<AudioSource>().loop = false;
						print(isMusicPlay);
        }
				
    }

	
    public virtual void Update() {
        if (!isMusicPlay)
						GetComponent<AudioSource>().Stop();
		if(audioStopStart.restartMusicFromTut) {
				GetComponent<AudioSource>().Play();
				// Clearing the flag makes the restart a single replay rather than a Play call
				// every frame.
				audioStopStart.restartMusicFromTut = false;
		}
        
		}
    
    public virtual void Main() {
    }
}
