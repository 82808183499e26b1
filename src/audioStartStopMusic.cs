using UnityEngine;

[System.Serializable]
public class audioStartStopMusic : MonoBehaviour {
    public AudioClip startMusic;
    public static bool isMusicPlay = true;
		
    public virtual void Awake() {
		
		bool trueBool = true;
        if (isMusicPlay== trueBool) {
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
				bool trueBool = true;
        if (!isMusicPlay)
						GetComponent<AudioSource>().Stop();
		if(audioStopStart.restartMusicFromTut == trueBool) {
				GetComponent<AudioSource>().Play();
				audioStopStart.restartMusicFromTut = false;
		}
        
		}
    
    public virtual void Main() {
    }
}
