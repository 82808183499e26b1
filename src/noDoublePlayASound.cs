/*
 * Restarts the attached sound whenever it stops, so it plays again and again.
 */
using UnityEngine;
public class noDoublePlayASound : MonoBehaviour {
	public virtual void Update ()
	{
		if (!this.audio.isPlaying) {
			this.audio.Play();
		}
	}

	public virtual void Main ()
	{
	}
}
