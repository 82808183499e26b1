/*
 * On wake, copies its inspector toggles into audioStartStopMusic's shared flags so a scene can
 * turn the menu music off or back on.
 */
using UnityEngine;

[System.Serializable]
public class audioStopStart : MonoBehaviour {
  	public bool isStopMusic=false;
   	public bool isStartMusic=false;
  	public static bool restartMusicFromTut = false;
		
	 
	public virtual void Awake() {
		print("WOW IT's AWAKE. But not working.:(");
		if(isStopMusic)	
			audioStartStopMusic.isMusicPlay = false;	
		if(isStartMusic)	
			audioStartStopMusic.isMusicPlay = true;	
		
		// With both toggles set, this repeated check leaves isMusicPlay false while
		// restartMusicFromTut still becomes true.
		if(isStopMusic)	
			audioStartStopMusic.isMusicPlay = false;		 
		
		if(isStartMusic)
		{	
			// Read and cleared by audioStartStopMusic.Update, which then calls Play once.
			restartMusicFromTut = true;	 
			print("Morgan, I tried to restart the music.");
		}  
    }
  	
    public virtual void Main() {
    }
}
