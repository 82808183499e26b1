/*
 * Draws three character buttons along the bottom of the screen. A click sets the matching
 * animCharacterSelect flying flag, plays that character's clip through this object's audio source
 * and saves the choice under Character Selected. It then starts wait, which loads the controls
 * scene 1.5 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class characterSelectButtons : MonoBehaviour {
    public AudioClip tobySound;
    public AudioClip aggySound;
    public AudioClip arithSound;
    public GUISkin mySkin;
    
    public virtual IEnumerator wait() {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("controls");
    }
    
    public virtual void OnGUI() {
        GUI.skin = mySkin;
        // Each button is centered on its x fraction by subtracting half its width: on a
        // 1000-pixel-wide screen, 0.1 times 1000 minus 45 puts this 90-wide button at 55.
        if (GUI.Button(new Rect(Screen.width * 0.1f - 45, Screen.height * 0.9f, 90, 40), "Toby")) {
            animCharacterSelect.isTobyFlying = true;
            GetComponent<AudioSource>().clip = tobySound;
            GetComponent<AudioSource>().Play();
            // Toby is stored as 3, the value characterSelect2 checks before it spawns character3.
            PlayerPrefs.SetInt("Character Selected", 3);
            print("b4Wait");
            // StartCoroutine returns at the first yield, so afterWait prints before the level
            // loads.
            StartCoroutine(wait());
            print("afterWait");
        }
            
        
        // A wider 140-pixel button, offset by 70 so it stays centered at mid-screen.
        if (GUI.Button(new Rect(Screen.width * 0.5f - 70, Screen.height * 0.9f, 140, 40), "Arithmemouse")) {
            animCharacterSelect.isArithmemouseFlying = true;
            GetComponent<AudioSource>().clip = arithSound;
            GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("Character Selected", 2);
            StartCoroutine(wait());
        }

        if (GUI.Button(new Rect(Screen.width * 0.9f - 45, Screen.height * 0.9f, 90, 40), "")) {
            animCharacterSelect.isAggyFlying = true;
            GetComponent<AudioSource>().clip = aggySound;
            GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("Character Selected", 1);
            StartCoroutine(wait());
        }
    }
    
    public virtual void Main() {
    }
}
