/*
 * Plays this object's audio source when a mouse press on its collider is released.
 */
using UnityEngine;

[System.Serializable]
public class audioPlayOnBtnUp : MonoBehaviour {
	public virtual void OnMouseUp() {
		GetComponent<AudioSource>().Play(); 
	}
	
	public virtual void Main() {
	}
}
