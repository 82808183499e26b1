/*
 * On any collision, pushes this object's rigidbody along world forward by pushPower and plays its
 * audio source.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class answerAcceleration : MonoBehaviour {
    public int pushPower = 2000;

    public IEnumerator OnCollisionEnter() {
		GetComponent<Rigidbody>().AddForce((Vector3.forward) * pushPower);
        // The isPlaying check keeps repeated collisions from restarting the sound mid-clip.
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3); 
    }

    public virtual void Main() {
    }
}
