/*
 * On wake, reads the saved character choice and spawns character3 here only when it is 3.
 */
using UnityEngine;

[System.Serializable]
public class characterSelect2 : MonoBehaviour {
    public GameObject character3;
    
    public virtual void Awake() {
		// GetInt returns 0 for a key that was never saved, so nothing spawns then.
		int playerSelected = PlayerPrefs.GetInt("Character Selected");
	    if (playerSelected == 3)
        	Instantiate(character3, transform.position, transform.rotation);
    }
    
    public virtual void Main() {
    }
}
