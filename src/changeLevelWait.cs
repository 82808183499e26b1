/*
 * Three seconds after the scene starts, loads the scene whose build index is comicBookIntroLvl.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class changeLevelWait : MonoBehaviour {
    public int comicBookIntroLvl;

    public IEnumerator Start() {
        yield return new WaitForSeconds(3);
        Application.LoadLevel(comicBookIntroLvl);
    }
    
    public virtual void Main() {
    }
}
