/*
 * Explode plays explosionClip at this object's position, then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class audioSoundEvent : MonoBehaviour {
    public AudioClip explosionClip;
    
    public virtual void Explode() {
        // PlayClipAtPoint makes its own temporary source, so the sound outlives the Destroy below.
        AudioSource.PlayClipAtPoint(explosionClip, transform.position);
        Destroy(gameObject);
    }
    
    public virtual void Main() {
    }
}
