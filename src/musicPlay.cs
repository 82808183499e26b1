/*
 * On load, picks one of four assigned clips at random and plays it through the attached
 * AudioSource.
 */
using UnityEngine;
public class musicPlay : MonoBehaviour {
	public AudioClip song1;
	public AudioClip song2;
	public AudioClip song3;
	public AudioClip song4;
	public int songToPlay;

	public virtual void Awake ()
	{
		// The int overload of Range excludes its upper bound, so 0, 1, 2 or 3 come out.
		this.songToPlay = UnityEngine.Random.Range(0, 4);
		// Exactly one of these four checks matches the drawn value, so the source gets one clip
		// and one Play call.
		if (this.songToPlay == 0) {
			this.audio.clip = this.song1;
			this.audio.Play();
		}
		if (this.songToPlay == 1) {
			this.audio.clip = this.song2;
			this.audio.Play();
		}
		if (this.songToPlay == 2) {
			this.audio.clip = this.song3;
			this.audio.Play();
		}
		if (this.songToPlay == 3) {
			this.audio.clip = this.song4;
			this.audio.Play();
		}
	}

	public virtual void Main ()
	{
	}
}
