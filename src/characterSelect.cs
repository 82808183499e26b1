/*
 * On start, spawns characterSelected at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class characterSelect : MonoBehaviour {
    public GameObject characterSelected;

    public virtual void Start() {
        Instantiate(characterSelected, transform.position, transform.rotation);
    }
    
    public virtual void Main() {
    }
}
