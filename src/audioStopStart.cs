using UnityEngine;

[System.Serializable]
public class audioStopStart : MonoBehaviour {
  	public bool isStopMusic=false;
   	public bool isStartMusic=false;
  	public static bool restartMusicFromTut = false;
		
	 
	public virtual void Awake() {
		bool trueBool = true;
		print("WOW IT's AWAKE. But not working.:(");
		if(isStopMusic)	
			audioStartStopMusic.isMusicPlay = false;	
		if(isStartMusic)	
			audioStartStopMusic.isMusicPlay = true;	
		
		if(isStopMusic == trueBool)	
			audioStartStopMusic.isMusicPlay = false;		 
		
		if(isStartMusic == trueBool)
		{	
			restartMusicFromTut = true;	 
			print("Morgan, I tried to restart the music.");
		}  
    }
  	
    public virtual void Main() {
    }
}
